using UnityEngine;

[System.Serializable]
public class ButtonMenu : MonoBehaviour {
	//the manager object - assigned on awake via the name of its gameobject
	public Manager manager;
		
	//defining our points as start values for visual effects on restart
	public Vector3 transport;
	public Vector3 scale;
	public Quaternion rot;
	public Transform transformsave;
	
	public float speed;
	public float damping;
	
	public bool end;
	public bool timer1;
	public bool timer2;
	//enable justscale to have the object only scale in and out, without moving or rotating
	public bool justscale;
	
	/// <summary>
	/// Stores the on-screen pose in Awake before it is overwritten, so the menu can grow back to
	/// it.
	/// </summary>
	public virtual void Awake () {
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");

		//disable all menu graphics until started
		this.renderer.enabled = false;
		//stores the original position, rotation and scale of the object
		transformsave = transform;
		transport = transform.position;
		rot = transform.rotation;
		scale = transform.localScale;
		//scales the object down so it can transition onto screen
		transform.localScale = new Vector3(0,0,0);
		
		//unless justscale is enabled, the object also starts at 0,0,0 with no rotation
		if(justscale == false){
			transform.rotation = Quaternion.Euler(0,0,0);
			transform.position = new Vector3(0,0,0);
		}
	}
	
	/// <summary>
	/// The menu only comes in while manager.end is true and complete is false; complete sends it
	/// back out, and complete takes priority.
	/// </summary>
	public virtual void FixedUpdate () {
		//checks whether the end condition has been met
		if(manager.end && manager.complete == false){
			//shows the menu graphics once the menu transitions onto screen
			this.renderer.enabled = true;
			
			if(justscale == false){
				transform.position = Vector3.MoveTowards(transform.position ,transport, speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale , scale, speed);
		}
		
		//transitions the menu off screen when complete
		if(manager.complete){
			if(justscale == false){
				transform.position = Vector3.MoveTowards(transform.position ,new Vector3(0,0,0), speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,0,0), 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale , new Vector3(0,0,0), speed);
		}
	}
}
