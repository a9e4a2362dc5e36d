/*
 * A touch button that is shown only while the EraseManager's type is 0 and that moves type to 1 on
 * release. Each physics step maps the first touch to a world point through cam. The button
 * highlights while that point is within radius and locker is clear, and it calls end when the
 * touch ends there.
 */
using System;
using UnityEngine;

[Serializable]
public class GoToEraseButton : MonoBehaviour
{
	public Manager manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	public bool locker;
	public EraseManager eraser;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void FixedUpdate()
	{
		distance = Vector3.Distance(gameObject.transform.position, worldPos);
		if ( eraser.type == 0 )
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
		if ( Input.touchCount > 0 )
		{
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			// locker is cleared only by a touch that begins inside while end is set. A touch that
			// begins outside, or inside before end, sets it, so the release then does nothing.
			if ( Input.GetTouch(0).phase == TouchPhase.Began && manager.end && Vector3.Distance(gameObject.transform.position, worldPos) < radius )
			{
				locker = false;
			}
			if ( Input.GetTouch(0).phase == TouchPhase.Began && Vector3.Distance(gameObject.transform.position, worldPos) > radius )
			{
				locker = true;
			}
			if ( Input.GetTouch(0).phase == TouchPhase.Began && !manager.end && Vector3.Distance(gameObject.transform.position, worldPos) < radius )
			{
				locker = true;
			}
			if ( Vector3.Distance(gameObject.transform.position, worldPos) < radius && !locker )
			{
				renderer.material = over;
				if ( Input.GetTouch(0).phase == TouchPhase.Ended && manager.end )
				{
					end();
				}
			}
			else
			{
				renderer.material = standard;
			}
		}
		else
		{
			renderer.material = standard;
		}
	}
	
	public virtual void end()
	{
		// end changes type only from 0, so a release while type is 1 or 2 leaves type unchanged.
		if ( eraser.type == 0 )
		{
			eraser.type = 1;
		}
	}
}
