/*
 * Makes the object wobble in a small region around the world origin. Awake and Start each pick a
 * random sign of -1 or 1 for each axis. Every physics step then sets x, y and z from the cosine,
 * sine and cosine of elapsed time times that sign, divided by damping.
 */
using System;
using UnityEngine;

[Serializable]
public class CenterAlign : MonoBehaviour
{
	public Manager manager;
	public Transform target;
	public int rand1;
	public int rand2;
	public int rand3;
	public float damping;
	
	public virtual void Awake()
	{
		damping = 8;
		// Random.Range with int bounds excludes the upper bound and yields -1, 0 or 1, so the loop
		// redraws until no value is 0.
		while ( rand1 == 0 || rand2 == 0 || rand3 == 0 )
		{
			rand1 = UnityEngine.Random.Range(-1, 2);
			rand2 = UnityEngine.Random.Range(-1, 2);
			rand3 = UnityEngine.Random.Range(-1, 2);
		}
	}
	
	public virtual void Start()
	{
		while ( rand1 == 0 || rand2 == 0 || rand3 == 0 )
		{
			rand1 = UnityEngine.Random.Range(-1, 2);
			rand2 = UnityEngine.Random.Range(-1, 2);
			rand3 = UnityEngine.Random.Range(-1, 2);
		}
	}
	
	public virtual void FixedUpdate()
	{
		Vector3 position = transform.position;
		// With damping 8, each coordinate stays within ±0.125.
		position.x = Mathf.Cos(Time.time * rand1) / damping;
		transform.position = position;
		Vector3 position2 = transform.position;
		position2.y = Mathf.Sin(Time.time * rand2) / damping;
		transform.position = position2;
		Vector3 position3 = transform.position;
		position3.z = Mathf.Cos(Time.time * rand3) / damping;
		transform.position = position3;
	}
}
