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
			// Without inverse, the object starts fully transparent.
			int alpha = 0;
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
	}
	
	public virtual void FixedUpdate()
	{
		float temp;
		Color temp2;
		float alpha;
		Color temp3;
		float temp4;
		Color temp5;
		float temp6;
		Color temp7;
		if ( !manager.run )
		{
			if ( !inverse )
			{
				// Color alpha ranges from 0 to 1, so full is 1.
				if ( renderer.material.color.a != 1 )
				{
					temp = Mathf.MoveTowards(renderer.material.color.a, (float)1, speed);
					temp2 = renderer.material.color;
					temp2.a = temp;
					renderer.material.color = temp2;
				}
			}
			else
			{
				if ( renderer.material.color.a != 0 )
				{
					alpha = Mathf.MoveTowards(renderer.material.color.a, (float)0, speed);
					temp3 = renderer.material.color;
					temp3.a = alpha;
					renderer.material.color = temp3;
				}
			}
		}
		// This is not an else branch: if run is false and complete is true, both blocks move alpha
		// in the same step.
		if ( manager.complete )
		{
			if ( !inverse )
			{
				if ( renderer.material.color.a != 0 )
				{
					temp4 = Mathf.MoveTowards(renderer.material.color.a, (float)0, speed);
					temp5 = renderer.material.color;
					temp5.a = temp4;
					renderer.material.color = temp5;
				}
			}
			else
			{
				if ( renderer.material.color.a != 1 )
				{
					temp6 = Mathf.MoveTowards(renderer.material.color.a, (float)1, speed);
					temp7 = renderer.material.color;
					temp7.a = temp6;
					renderer.material.color = temp7;
				}
			}
		}
	}
}
