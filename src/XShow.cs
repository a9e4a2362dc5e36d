/*
 * Each fixed step hides its renderer while levels is at least the parent tab's level minus one and
 * shows it otherwise; with levels 5, tabs up to 6 hide it and tab 7 shows it.
 */
using UnityEngine;

[System.Serializable]
public class XShow : MonoBehaviour {
	public LevelManager levelmanager;
	public LevelEntity leveler;
	
	public virtual void Start () {
		levelmanager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		leveler = (LevelEntity) transform.parent.GetComponent("LevelEntity");
	}
	
	public virtual void FixedUpdate () {
		if(levelmanager.levels >= leveler.level-1){
			this.renderer.enabled = false;
		}else{
			this.renderer.enabled = true;
		}
	}
}
