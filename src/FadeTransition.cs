/*
 * Fades the object's material alpha in step with the shared Manager's run and complete flags.
 * Without inverse, the object starts transparent, fades in while run is false and fades out once
 * complete is set. With inverse, the directions swap and the starting alpha is left as the
 * material has it. Each physics step moves alpha by at most speed.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeTransition : MonoBehaviour
{
	public Manager manager;
	public Vector3 transport;
	public Transform transformsave;
	public float speed;
	public bool inverse;
	
	public virtual void Awake()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		if ( !inverse )
		{
			Color color = renderer.material.color;
			color.a = 0;
			renderer.material.color = color;
		}
	}
	
	public virtual void FixedUpdate()
	{
		float alpha;
		Color color;
		// When run is false and complete is true, both blocks run in the same step, one moving
		// alpha toward 1 and the other toward 0.
		if ( !manager.run )
		{
			if ( !inverse )
			{
				// Color alpha ranges from 0 to 1, so full is 1.
				if ( renderer.material.color.a != 1 )
				{
					// The != tests stop the updates at the endpoints, which MoveTowards reaches
					// exactly because it never overshoots.
					alpha = Mathf.MoveTowards(renderer.material.color.a, 1, speed);
					color = renderer.material.color;
					color.a = alpha;
					renderer.material.color = color;
				}
			}
			else
			{
				if ( renderer.material.color.a != 0 )
				{
					alpha = Mathf.MoveTowards(renderer.material.color.a, 0, speed);
					color = renderer.material.color;
					color.a = alpha;
					renderer.material.color = color;
				}
			}
		}
		if ( manager.complete )
		{
			if ( !inverse )
			{
				if ( renderer.material.color.a != 0 )
				{
					alpha = Mathf.MoveTowards(renderer.material.color.a, 0, speed);
					color = renderer.material.color;
					color.a = alpha;
					renderer.material.color = color;
				}
			}
			else
			{
				if ( renderer.material.color.a != 1 )
				{
					alpha = Mathf.MoveTowards(renderer.material.color.a, 1, speed);
					color = renderer.material.color;
					color.a = alpha;
					renderer.material.color = color;
				}
			}
		}
	}
}
