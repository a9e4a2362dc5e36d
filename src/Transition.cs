/*
 * Animates this object into and out of the scene using flags on manager. Awake stores the object's
 * placed position, rotation and scale, then shrinks it to zero and, unless justscale is set, moves
 * it to the origin with no rotation. While manager.run is false, the object grows back toward the
 * stored pose. It shrinks back toward the origin once manager.complete is set, or, for objects
 * marked onsolved, once manager.end is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Transition : MonoBehaviour
{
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
    public bool onsolved;
    
	public virtual void Awake()
	{
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		transformsave = transform;
		transport = transform.position;
		rot = transform.rotation;
		scale = transform.localScale;
		transform.localScale = new Vector3(0, 0, 0);
		if (!(justscale))
		{
			transform.rotation = Quaternion.Euler(0, 0, 0);
			transform.position = new Vector3(0, 0, 0);
		}
	}
	
	public virtual void Update()
	{
		if (!(manager.run))
		{
			if (!(justscale))
			{
				// Position and scale move by at most speed per frame, while rotation slerps a
				// fixed tenth of the remaining way each frame.
				transform.position = Vector3.MoveTowards(transform.position, transport, speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale, scale, speed);
		}
		if (manager.complete && !(onsolved))
		{
			if (!(justscale))
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(0, 0, 0), speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0, 0, 0), speed);
		}
		if (onsolved && manager.end)
		{
			if (!(justscale))
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(0, 0, 0), speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1f);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0, 0, 0), speed);
		}
	}
}
