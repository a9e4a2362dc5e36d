/*
 * Orbits the camera around the object named Center once the shared Manager's end flag is set,
 * keeping it aimed at the center. Start sets the orbit phases and dims the child point light. Each
 * physics step computes a point on a 14-unit horizontal circle whose height bobs by up to 10
 * units, moves toward it by at most 0.5 units and advances the phases.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraEnd : MonoBehaviour
{
	public Manager manager;
	public Transform target;
	public Vector3 target2;
	public Vector3 target3;
	public bool allow;
	public bool allow2;
	public float step;
	public float step2;
	public float speed;
	public int ydirection;
	public float yspeed;
	
	public virtual void Start()
	{
		target = GameObject.Find("Center").transform;
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		Transform pointLight = transform.FindChild("Point light");
		pointLight.light.intensity = 0.25F;
		ydirection = 1;
		step = - 1.57F;
		step2 = 1.57F;
		speed = 0.025F;
		allow = true;
		allow2 = false;
		target2 = new Vector3(0, 0, - 14);
	}
	
	public virtual void FixedUpdate()
	{
		if ( allow && manager.end )
		{
			// Dividing step by 1.5 stretches one lap to 2π·1.5 ≈ 9.42 radians of step, which is
			// about 377 physics steps at speed 0.025.
			target3.x = target.position.x + 14 * Mathf.Cos(step / 1.5F);
			target3.z = target.position.z + 14 * Mathf.Sin(step / 1.5F);
			// step2 grows at half speed, so the height starts at 10·cos(1.57) ≈ 0 and swings
			// between -10 and +10 around the center.
			target3.y = target.position.y + 10 * Mathf.Cos(step2);
			transform.position = Vector3.MoveTowards(transform.position, target3, 0.5F);
			transform.LookAt(target.position);
			step += speed;
			step2 += speed / 2;
		}
	}
}
