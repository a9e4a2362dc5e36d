/*
 * Stretches this object into a line between two anchors: its center sits at their midpoint, it
 * faces anchor1, and its local z scale equals their distance. Start waits a quarter second, places
 * the line, then raises it 3 units and lengthens it by 3. Once go sets solved, Update eases the
 * position, length and facing back to the true midpoint and distance. on and off set the object's
 * layer, and on has no effect once solved.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class RandomLine : MonoBehaviour
{
    public Transform anchor1;
    public Transform anchor2;
    public Vector3 midpoint;
    public float distance;
    public bool solved;
    public float speed;
    public float damping;
    public Manager manager;
    public bool mid;
    
	public RandomLine()
	{
		this.damping = 6f;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(.25f);
		midpoint = (anchor1.position + anchor2.position) / 2;
		transform.position = midpoint;
		transform.LookAt(anchor1.position);
		Vector3 scalesave = transform.localScale;
		scalesave.z = Vector3.Distance(anchor1.position, anchor2.position);
		transform.localScale = scalesave;
		transform.LookAt(anchor1.position);
		int offset = 3;
		Vector3 position = transform.position;
		position.y = transform.position.y + offset;
		transform.position = position;
		scalesave = transform.localScale;
		scalesave.z = scalesave.z + offset;
		transform.localScale = scalesave;
	}
	
	public virtual void Awake()
	{
		speed = 3;
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void Update()
	{
		if (solved)
		{
			midpoint = (anchor1.position + anchor2.position) / 2;
			distance = Vector3.Distance(anchor1.position, anchor2.position);
			// MoveTowards moves at most speed units per frame, which is 3 as set in Awake.
			// Rotation instead slerps by deltaTime × damping, which is about 0.1 per frame at 60
			// fps with damping 6.
			transform.position = Vector3.MoveTowards(transform.position, midpoint, speed);
			Quaternion rotation;
			Vector3 scale = transform.localScale;
			scale.z = Mathf.MoveTowards(transform.localScale.z, distance, speed);
			transform.localScale = scale;
			rotation = Quaternion.LookRotation(anchor1.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, (Time.deltaTime * damping));
		}
	}
	
	public virtual void go()
	{
		solved = true;
	}
	
	public virtual void on()
	{
		if (!solved)
		{
			gameObject.layer = 9;
		}
	}
	
	public virtual void off()
	{
		gameObject.layer = 0;
	}
}
