/*
 * Each frame, moves the object's x and y scale toward a target derived from the shared Manager's
 * count, by at most 0.16 per axis.
 */
using System;
using UnityEngine;

[Serializable]
public class CircleSet : MonoBehaviour
{
	public Manager manager;
	public float percentconstant;
	public float percent;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		if ( manager.count > 0 )
		{
			// Later targets are measured from this starting value: with count 3 it is about 3.07,
			// so the target starts at 0 and rises to about 1.53 when count falls to 2.
			percentconstant = 9.2F / manager.count;
		}
	}
	
	public virtual void Update()
	{
		if ( manager.count > 0 )
		{
			percent = 9.2F / manager.count - percentconstant;
		}
		else
		{
			percent = 9.2F;
		}
		float scaleX = Mathf.MoveTowards(transform.localScale.x, percent, 0.16F);
		Vector3 localScale = transform.localScale;
		localScale.x = scaleX;
		transform.localScale = localScale;
		float scaleY = Mathf.MoveTowards(transform.localScale.y, percent, 0.16F);
		Vector3 localScale2 = transform.localScale;
		localScale2.y = scaleY;
		transform.localScale = localScale2;
	}
}
