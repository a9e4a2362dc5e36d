/*
 * Caches the component on the object named Manager at start, then checks its count every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DotLayerReset : MonoBehaviour
{
	public Manager manager;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void Update()
	{
		if ( manager.count < 1 )
		{
		}
	}
}
