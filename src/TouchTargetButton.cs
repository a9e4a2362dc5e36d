/*
 * Behaves like a touch button that works while the game is paused. A touch that starts inside
 * radius during a pause unlocks it, and one that starts outside during a pause locks it. Lifting
 * the finger inside the radius while unlocked and paused starts end. end sets complete and run,
 * clears end, zeroes count, waits one second and reloads the scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TouchTargetButton : MonoBehaviour
{
    public Manager manager;
    public Vector3 worldPos;
    public Material standard;
    public Material over;
    public Camera cam;
    public float distance;
    public float radius;
    public bool locker;
    
	public virtual void Start()
	{
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void FixedUpdate()
	{
		distance = Vector3.Distance(gameObject.transform.position, worldPos);
		if ((Input.touchCount > 0))
		{
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			// A touch that starts while the game is not paused leaves locker as it was.
			if ((Input.GetTouch(0).phase == TouchPhase.Began) && manager.pause && Vector3.Distance(gameObject.transform.position, worldPos) < radius)
			{
				locker = false;
			}
			if ((Input.GetTouch(0).phase == TouchPhase.Began) && manager.pause && Vector3.Distance(gameObject.transform.position, worldPos) > radius)
			{
				locker = true;
			}
			if (Vector3.Distance(gameObject.transform.position, worldPos) < radius && !locker)
			{
				renderer.material = over;
				if ((Input.GetTouch(0).phase == TouchPhase.Ended) && manager.pause)
				{
					StartCoroutine(end());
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
	
	public virtual IEnumerator end()
	{
		manager.complete = true;
		manager.end = false;
		manager.run = true;
		manager.count = 0;
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}
}
