using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelButton : MonoBehaviour {
	public LevelScroller manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	public bool locker;
	public LevelEntity leveler;
	public bool ended;
	public LevelManager levelmanager;
	public bool colorsplash;
	
	/// <summary>
	/// Needs objects named Center, Manager and GUI Cam in the scene, and a LevelEntity on this tab.
	/// </summary>
	public virtual void Start () {
		manager = (LevelScroller) GameObject.Find("Center").GetComponent("LevelScroller");
		levelmanager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		leveler = (LevelEntity) gameObject.GetComponent("LevelEntity");
		cam = GameObject.Find("GUI Cam").camera;
	}
	
	public virtual void FixedUpdate () {
		
		//this section prevents the button from being pressed if the player drags
		//the scroller, it locks the press until all touches lift
		if(manager.locker){
			ended = true;
		}
		
		//checks for touches before passing to see what was pressed
		if(Input.touchCount > 0 ){ 
			
			//calibrates the screenspace where the player touches to the worldspace where the object exists
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			
			//this code unlocks the press when a new touch begins
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				ended = false;
			}
			
			//first an "is this button being pressed?" check, is your finger close to it basically
			if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius && (!ended)){
				
				//this simply checks if the "over" state (when the button is pressed) material hasnt been applied
				//before applying it
				if(this.renderer.material!=over){
					this.renderer.material=over;
				}
			
				//the level is loaded when the finger lifts on the button, the press is not locked
				//and the level is unlocked
				if(Input.GetTouch(0).phase == TouchPhase.Ended && !(ended) && levelmanager.levels >= leveler.level -1){
					StartCoroutine(end());
				}
			} else {
				//makes sure the object is not repeatedly updated with the graphics
				if(this.renderer.material!=standard){
					this.renderer.material=standard;
				}
			}
		} else {
			//makes sure that is no touch is made and this button is showing the standard graphics, 
			//it can change back
			if(this.renderer.material!=standard){
				this.renderer.material=standard;
			}
		}
		
	}
	
	/// <summary>
	/// Setting complete and run lets the transition play before the scene change.
	/// </summary>
	public virtual IEnumerator end(){
		
		levelmanager.complete = true;
		levelmanager.run = true;
		//wait for one second - to allow the transition to finish
		yield return new WaitForSeconds(1);
		//then load the desired level or next scene
		Application.LoadLevel(leveler.level+levelmanager.levelcalibration);
	}
}
