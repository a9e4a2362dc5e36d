using UnityEngine;

[System.Serializable]
public class PauseTransition : MonoBehaviour {
	public Manager manager;
	public Vector3 transport;
	public Vector3 scale;
	public Quaternion rot;
	public Transform transformsave;
	public float speed;
	public float damping;
	public bool end;
	public bool timer1;
	public bool timer2;
	public bool justscale;

	/// <summary>
	/// Stores the on-screen pose first, then starts hidden at scale 0 so the object can grow in
	/// when the pause begins.
	/// </summary>
	public virtual void Awake() {
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		// Holds this same Transform, not a copy of its values.
		transformsave = transform;
		transport = transform.position;
		rot = transform.rotation;
		//these three record where the object should return to
		scale = transform.localScale;
		//scale down the object to its initial appearance for a transition back onto screen
		transform.localScale = new Vector3(0,0,0);
		//sets the object back to its start position
		if(!justscale){
			transform.rotation = Quaternion.Euler(0,0,0);
			transform.position = new Vector3(0,0,0);
		}
	}
	
	/// <summary>
	/// speed is distance per fixed step; rotation closes 10% of the gap each step, so it eases in
	/// and never lands exactly.
	/// </summary>
	public virtual void FixedUpdate () {
		//slides onto the screen while the game is paused
		if(manager.pause && !(manager.complete)){
			if(!justscale){
				transform.position = Vector3.MoveTowards(transform.position ,transport, speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale , scale, speed);
		}
		
		//slides off the screen when the pause ends or the level is complete
		if(!(manager.pause) || manager.complete){
			if(!justscale){
				transform.position = Vector3.MoveTowards(transform.position ,new Vector3(0,0,0), speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,0,0), 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale , new Vector3(0,0,0), speed);
		}
	}
}
