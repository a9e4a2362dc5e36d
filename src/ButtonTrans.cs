/*
 * Animates an object in and out, driven by the shared Manager's end and complete flags. Awake
 * records the object's placed position, rotation and scale as targets. It then collapses the
 * object to zero scale and, unless justscale is set, moves it to the world origin with no
 * rotation. Each physics step grows it back toward those targets while end is set and complete is
 * not, and shrinks it to the origin once complete is set. With justscale set, only the scale
 * animates.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonTrans : MonoBehaviour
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
	
	
	public virtual void Awake()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		// The pose must be saved before the lines below overwrite it, otherwise every target would
		// be zero.
		transformsave = transform;
		transport = transform.position;
		rot = transform.rotation;
		scale = transform.localScale;
		transform.localScale = new Vector3(0, 0, 0);
		if ( ! justscale )
		{
			transform.rotation = Quaternion.Euler(0, 0, 0);
			transform.position = new Vector3(0, 0, 0);
		}
	}
	
	public virtual void FixedUpdate()
	{
		if ( manager.end && !manager.complete )
		{
			if ( ! justscale )
			{
				transform.position = Vector3.MoveTowards(transform.position, transport, speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, 0.1F);
			}
			// MoveTowards moves each vector at most speed units of distance per physics step and
			// never overshoots the target.
			transform.localScale = Vector3.MoveTowards(transform.localScale, scale, speed);
		}
		if ( manager.complete )
		{
			if ( ! justscale )
			{
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(0, 0, 0), speed);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 0), 0.1F);
			}
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0, 0, 0), speed);
		}
	}
}
