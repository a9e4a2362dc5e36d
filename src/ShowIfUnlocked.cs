/*
 * Shows its renderer at start only when levels exceeds the parent tab's level minus one, so with
 * levels 5, tabs 1 to 5 show and tab 6 stays hidden.
 */
using UnityEngine;

[System.Serializable]
public class ShowIfUnlocked : MonoBehaviour {
	public LevelManager levelmanager;
	public LevelEntity leveler;
	
	public virtual void Start () {
		levelmanager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		leveler = (LevelEntity) transform.parent.GetComponent("LevelEntity");
		if(levelmanager.levels > leveler.level-1){
			this.renderer.enabled = true;
		} else {
			this.renderer.enabled = false;
		}
	}
}
