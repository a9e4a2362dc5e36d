/*
 * Shows its renderer at start only if the parent tab is the next level to play, meaning levels
 * equals its level minus one; with levels 5, only tab 6 shows.
 */
using UnityEngine;

[System.Serializable]
public class ShowIfReady : MonoBehaviour {
	public LevelManager levelmanager;
	public LevelEntity leveler;
	
	public virtual void Start () {
		levelmanager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		leveler = (LevelEntity) transform.parent.GetComponent("LevelEntity");

		if(levelmanager.levels == leveler.level-1){
			this.renderer.enabled = true;
		} else {
			this.renderer.enabled = false;
		}
	}
}
