/*
 * Acts as a touch button that saves setsoundto under the Sound preference when a finger lifts on
 * it while the manager's end flag is set. Each fixed step maps the first touch to world space
 * through cam and compares its distance from this object with radius. locker, decided when a touch
 * begins, lets only a touch that began on the button during end press it, and the material shows
 * over while pressed.
 */
using UnityEngine;

[System.Serializable]
public class AudioButton : MonoBehaviour {
	public Manager manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	public bool locker;
	public int setsoundto;
	
	public virtual void Start () {
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void FixedUpdate () {
		// distance uses worldPos from the previous step, since worldPos is refreshed just below.
		distance = Vector3.Distance(this.gameObject.transform.position, worldPos);
		
		if(Input.touchCount > 0 ){ 
			
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			// A touch beginning at exactly radius distance matches none of these three checks and
			// leaves locker as it was.
			if(Input.GetTouch(0).phase == TouchPhase.Began && manager.end){
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius){
					locker = false;
				}
			}
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) > radius){
					locker = true;
				}
			}
			if(Input.GetTouch(0).phase == TouchPhase.Began && !(manager.end)){
				if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius){
					locker = true;
				}
			}
			if(Vector3.Distance(this.gameObject.transform.position, worldPos) < radius && (!locker)){
				if(this.renderer.material!=over){
					this.renderer.material=over;
				}
				if(Input.GetTouch(0).phase == TouchPhase.Ended && manager.end){
					end();
				}
			} else {
				if(this.renderer.material!=standard){
					this.renderer.material=standard;
				}
			}
		} else {
			if(this.renderer.material!=standard){
				this.renderer.material=standard;
			}
		}
	}
	
	public virtual void end(){
		PlayerPrefs.SetInt("Sound",setsoundto);
	}
}
