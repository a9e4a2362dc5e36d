using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuGUI : MonoBehaviour {
	public Manager manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	
	//this locker prevents this button from executing a loading function if the touch
	//did not begin on it, if its true, then lifting the finger from the screen does nothing
	public bool locker;
	public string nextlevel;
	
	public virtual void Start () {
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	/// <summary>
	/// Needs cam set in the inspector; a touch press counts only if it began on the button while
	/// manager.end is true.
	/// </summary>
	public virtual void FixedUpdate () {
		if(Input.touchCount > 0 ){ 
			//calibrates the screenspace where the player touches to the worldspace where the object exists
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			
			//a touch beginning on this button while the menu is shown unlocks it
			if(Input.GetTouch(0).phase == TouchPhase.Began && manager.end){
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius){
					locker = false;
				}
			}
			
			//a touch beginning off this button locks it, so moving onto it and lifting does nothing
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				// Checked after the unlock, so a touch beginning outside the radius always ends up
				// locked.
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) > radius){
					locker = true;
				}
			}
			
			//a touch beginning on this button while the menu is not shown locks it
			if(Input.GetTouch(0).phase == TouchPhase.Began && !(manager.end)){
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius){
					locker = true;
				}
			}
			//first an "is this button being pressed?" check, is your finger close to it basically
			if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius && (!locker)){
				//shows the "over" state (when the button is pressed) material
				this.renderer.material=over;
			
				//the next menu begins when the finger lifts on the button while the menu is shown
				if(Input.GetTouch(0).phase == TouchPhase.Ended && manager.end){
					StartCoroutine(end());
				}
			} else {
				this.renderer.material=standard;
			}
		} else {
			//makes sure that is no touch is made and this button is showing the standard graphics, 
			//it can change back
			this.renderer.material=standard;
		}
	}
	
	/// <summary>
	/// Saves the score before the level is loaded, so it is written even if the load is quick.
	/// </summary>
	public virtual IEnumerator end(){
		manager.complete = true;
		manager.run = true;
		int savedpoints = 0;
		// Keeps the best score only: a lower points value never overwrites Data(level).
		if(PlayerPrefs.HasKey("Data" + manager.level)){
			savedpoints = PlayerPrefs.GetInt("Data" + manager.level);
			if(savedpoints < manager.points){
				PlayerPrefs.SetInt("Data"+manager.level,manager.points);
			}
		}else{
			PlayerPrefs.SetInt("Data"+manager.level,manager.points);
		}
		
		int savedlevel = 0;
		// Levels only grows; finishing an earlier level does not lower the saved progress.
		if(PlayerPrefs.HasKey("Levels")){
			savedlevel = PlayerPrefs.GetInt("Levels");
			if(manager.level > savedlevel){
				PlayerPrefs.SetInt("Levels",manager.level);
			}
		} else {
			PlayerPrefs.SetInt("Levels",manager.level);
		}
		
		//wait for one second - to allow the transition to finish
		yield return new WaitForSeconds(1);
		//then load the desired level or next scene
		Application.LoadLevel(nextlevel);
	}
}
