/*
 * A touch button that, while the EraseManager's type is 1, highlights under the first touch and
 * sets type back to 0 on release. Each physics step maps the touch's screen position to a world
 * point through cam and compares its distance from this object with radius. A touch that begins
 * outside the radius sets locker, so sliding onto the button and lifting does not trigger it.
 */
using System;
using UnityEngine;

[Serializable]
public class CancelEraseButton : MonoBehaviour
{
	public Manager manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	public bool locker;
	public int levels;
	public GameObject target;
	public EraseManager eraser;
	
	public virtual void Start()
	{
		levels = Application.levelCount;
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void FixedUpdate()
	{
		distance = Vector3.Distance(gameObject.transform.position, worldPos);
		if ( Input.touchCount > 0 )
		{
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			// A touch that begins at exactly radius matches neither test and leaves locker as it
			// was.
			if ( Input.GetTouch(0).phase == TouchPhase.Began && manager.end && Vector3.Distance(gameObject.transform.position, worldPos) < radius )
			{
				locker = false;
			}
			if ( Input.GetTouch(0).phase == TouchPhase.Began && manager.end && Vector3.Distance(gameObject.transform.position, worldPos) > radius )
			{
				locker = true;
			}
			if ( Vector3.Distance(gameObject.transform.position, worldPos) < radius && !locker && eraser.type == 1 )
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
	
	/// <summary>
	/// Type 0 is the state in which GoToEraseButton shows itself again.
	/// </summary>
	public virtual void end()
	{
		eraser.type = 0;
	}
}
