/*
 * A touch button that wipes saved level progress while the EraseManager's type is 1. Each physics
 * step maps the first touch to a world point through cam, and the button highlights while that
 * point is within radius. A release there calls end, unless the touch began outside the radius,
 * which sets locker.
 */
using System;
using UnityEngine;

[Serializable]
public class EraseButton : MonoBehaviour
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
	
	public virtual void end()
	{
		// Keys run from Data1 to Data{levels}, where levels is the scene count taken in Start;
		// with 5 scenes, Data1 to Data5 are zeroed.
		for ( int j = 1; j < levels + 1; j++ )
		{
			PlayerPrefs.SetInt("Data" + j, 0);
		}
		PlayerPrefs.SetInt("Levels", 0);
		// Type 2 follows the erase, and Show is sent to target and all of its children.
		eraser.type = 2;
		target.BroadcastMessage("Show");
	}
}
