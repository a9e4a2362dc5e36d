using UnityEngine;

[System.Serializable]
public class TabColorizer : MonoBehaviour {
	public Material one;
	public Material two;
	public Material three;
	public Material four;
	public LevelEntity parentobj;
	
	//a simple colouring script that sets the current colour of this object to a material colour
	//chosen by the colour index of the parent tab, so neighbouring tabs differ in colour
	public virtual void Start () {
		parentobj = (LevelEntity) transform.parent.gameObject.GetComponent("LevelEntity");
		int parentnum = parentobj.colorer;
		if(parentnum == 1){
			renderer.material.color = one.color;
		}
		if(parentnum == 2){
			renderer.material.color = two.color;
		}
		if(parentnum == 3){
			renderer.material.color = three.color;
		}
		if(parentnum == 4){
			renderer.material.color = four.color;
		}
		// The values 5 to 8 reuse the four materials in a different order.
		if(parentnum == 5){
			renderer.material.color = three.color;
		}
		if(parentnum == 6){
			renderer.material.color = two.color;
		}
		if(parentnum == 7){
			renderer.material.color = one.color;
		}
		if(parentnum == 8){
			renderer.material.color = four.color;
		}
	}
}
