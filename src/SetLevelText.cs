using UnityEngine;

[System.Serializable]
public class SetLevelText : MonoBehaviour {
	public TextMesh LevelText;
	public LevelManager levelmanager;
	public LevelEntity leveler;
	
	/// <summary>
	/// Expects to sit on a child of a tab; the text is the tab's level number.
	/// </summary>
	public virtual void Start () {
		levelmanager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		leveler = (LevelEntity) transform.parent.GetComponent("LevelEntity");
		LevelText = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
		LevelText.text = "" + (leveler.level);
	}
	
	public virtual void FixedUpdate () {
		// This check has no effect at present.
		if(levelmanager.levels >= leveler.level){
			//the text appears on top of the star and is 'hidden' by it until the level is complete
		}
	}
}
