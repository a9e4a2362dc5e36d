using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonStandard : MonoBehaviour {
	//the manager object - assigned on start via the name of its gameobject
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
	
	public virtual void FixedUpdate () {
		//determines the distance of the touch to this object's position
		distance = Vector3.Distance(this.gameObject.transform.position, worldPos);
		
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
				//this simply checks if the "over" state (when the button is pressed) material hasnt been applied
				//before applying it
				if(this.renderer.material!=over){
					this.renderer.material=over;
				}
			
				//the next menu begins when the finger lifts on the button while the menu is shown
				if(Input.GetTouch(0).phase == TouchPhase.Ended && manager.end){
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
	
	public virtual IEnumerator end(){
		manager.complete = true;
		manager.run = true;
		//wait for 0.75f of a second to allow transitions
		yield return new WaitForSeconds(.75f);
		//then load the desired level or next scene
		Application.LoadLevel(nextlevel);
	}
}
