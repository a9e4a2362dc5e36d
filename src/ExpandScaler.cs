/*
 * After waittime seconds, grows the object's y scale by 0.75 per physics step until it passes 15,
 * then snaps it back to 1 and stops.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ExpandScaler : MonoBehaviour
{
	public float waittime;
	public float endtime;
	public bool expand;
	public bool shrink;
	
	public virtual void Start()
	{
		StartCoroutine_Auto(go());
	}
	
	public virtual void FixedUpdate()
	{
		float height;
		Vector3 scale;
		if ( expand )
		{
			// Starting from 1, it takes 19 steps to reach 15.25 and trigger the reset. A scale of
			// exactly 15 matches neither test and stays where it is.
			if ( transform.localScale.y < 15 )
			{
				height = transform.localScale.y + 0.75F;
				scale = transform.localScale;
				scale.y = height;
				transform.localScale = scale;
			}
		}
		if ( transform.localScale.y > 15 )
		{
			expand = false;
			scale = transform.localScale;
			scale.y = 1;
			transform.localScale = scale;
		}
	}
	
	public virtual IEnumerator go()
	{
		yield return new WaitForSeconds(waittime);
		expand = true;
	}
}
