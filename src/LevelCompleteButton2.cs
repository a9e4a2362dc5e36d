/*
 * Acts as a touch button that, after the level has ended, saves the best score and the highest
 * level reached, then reloads the current scene. FixedUpdate turns the first touch into a world
 * point through cam and checks its distance from this object against radius. A touch that starts
 * inside the radius while manager.end is set unlocks the button, and any other touch start locks
 * it. Lifting the finger inside the radius while unlocked starts end.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelCompleteButton2 : MonoBehaviour
{
    public Manager manager;
    public Vector3 worldPos;
    public Material standard;
    public Material over;
    public Camera cam;
    public float distance;
    public float radius;
    /// <summary>
    /// This is set when the current touch began outside the radius or before the level ended; while
    /// it is set, the button keeps the standard material and a release does nothing.
    /// </summary>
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
			if ((Input.GetTouch(0).phase == TouchPhase.Began) && manager.end && Vector3.Distance(gameObject.transform.position, worldPos) < radius)
			{
				locker = false;
			}
			if ((Input.GetTouch(0).phase == TouchPhase.Began) && Vector3.Distance(gameObject.transform.position, worldPos) > radius)
			{
				locker = true;
			}
			if ((Input.GetTouch(0).phase == TouchPhase.Began) && !manager.end && Vector3.Distance(gameObject.transform.position, worldPos) < radius)
			{
				locker = true;
			}
			if (Vector3.Distance(gameObject.transform.position, worldPos) < radius && !locker)
			{
				renderer.material = over;
				if ((Input.GetTouch(0).phase == TouchPhase.Ended) && manager.end)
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
		int savedpoints;
		// Keys are "Data" followed by the level number, and the stored points only ever rise: with
		// 40 saved, a score of 55 writes 55 and a score of 30 leaves 40.
		if (PlayerPrefs.HasKey("Data" + manager.level))
		{
			savedpoints = PlayerPrefs.GetInt("Data" + manager.level);
			if ((savedpoints < manager.points))
			{
				PlayerPrefs.SetInt("Data" + manager.level, manager.points);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Data" + manager.level, manager.points);
		}
		int savedlevel;
		// Levels holds the highest level number finished so far, raised in the same way.
		if (PlayerPrefs.HasKey("Levels"))
		{
			savedlevel = PlayerPrefs.GetInt("Levels");
			if ((manager.level > savedlevel))
			{
				PlayerPrefs.SetInt("Levels", manager.level);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Levels", manager.level);
		}
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}
}
