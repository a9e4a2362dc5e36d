/*
 * Once the shared Manager's end flag is set, spins the object about its vertical axis by 0.1
 * degrees each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CenterTurn : MonoBehaviour
{
	public Manager manager;
	public float rot;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void Update()
	{
		if ( manager.end )
		{
			transform.rotation = Quaternion.Euler(0, rot, 0);
			rot = Mathf.MoveTowards(rot, rot + 5, 0.1F);
		}
	}
}
