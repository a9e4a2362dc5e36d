/*
 * After go is called, moves the z scale toward 1 by up to 3 per frame, so any value within 3 of 1
 * arrives in one frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DotScaler : MonoBehaviour
{
	public bool solved;
	public float speed;
	
	public virtual void Start()
	{
		speed = 3;
		solved = false;
	}
	
	public virtual void Update()
	{
		if ( solved )
		{
			float scaleZ = Mathf.MoveTowards(transform.localScale.z, 1, speed);
			Vector3 localScale = transform.localScale;
			localScale.z = scaleZ;
			transform.localScale = localScale;
		}
	}
	
	public virtual void go()
	{
		solved = true;
	}
}
