/*
 * Each frame, moves the object's x scale toward the shared Manager's percent by at most 8 units.
 */
using System;
using UnityEngine;

[Serializable]
public class LengthSet : MonoBehaviour
{
	public Manager manager;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void Update()
	{
		float scaleX = Mathf.MoveTowards(transform.localScale.x, manager.percent, 8);
		Vector3 localScale = transform.localScale;
		localScale.x = scaleX;
		transform.localScale = localScale;
	}
}
