/*
 * Each frame, shows the shared Manager's turns, or its turngoal when goal is set, as the TextMesh
 * text.
 */
using System;
using UnityEngine;

[Serializable]
public class DistanceDisplay : MonoBehaviour
{
	public Manager manager;
	public bool goal;
	public float num;
	public TextMesh tm;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		tm = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
	}
	
	public virtual void Update()
	{
		if ( !goal )
		{
			tm.text = "Turns: " + manager.turns;
		}
		else
		{
			tm.text = "Goal: " + manager.turngoal;
		}
	}
}
