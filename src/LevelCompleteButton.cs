/*
 * A touch button that finishes the level: it saves the score and the furthest level reached, then
 * loads the scene stored in the Manager's nextlevel. Each physics step maps the first touch to a
 * world point through cam. The button highlights within radius unless locker was set by a touch
 * that began outside it or before end, and a release there starts end. With autocall set, end
 * starts on every physics step without any touch.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelCompleteButton : MonoBehaviour
{
	public Manager manager;
	public Vector3 worldPos;
	public Material standard;
	public Material over;
	public Camera cam;
	public float distance;
	public float radius;
	public bool locker;
	public bool autocall;
	
	public virtual void Start()
	{
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
	}
	
	public virtual void FixedUpdate()
	{
		if ( autocall )
		{
			StartCoroutine_Auto(end());
		}
		distance = Vector3.Distance(gameObject.transform.position, worldPos);
		if ( Input.touchCount > 0 )
		{
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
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
				if ( renderer.material != over )
				{
					renderer.material = over;
				}
				if ( Input.GetTouch(0).phase == TouchPhase.Ended && manager.end )
				{
					StartCoroutine_Auto(end());
				}
			}
			else
			{
				if ( renderer.material != standard )
				{
					renderer.material = standard;
				}
			}
		}
		else
		{
			if ( renderer.material != standard )
			{
				renderer.material = standard;
			}
		}
	}
	
	public virtual IEnumerator end()
	{
		// complete and run are set before the wait, so scripts watching these flags start their
		// exit animations during the one-second delay.
		manager.complete = true;
		manager.run = true;
		int savedpoints;
		// The stored score for Data{level} is replaced only by a higher one: a saved 40 with 55
		// points stores 55, while a saved 60 stays 60. A missing key stores points as is.
		if ( PlayerPrefs.HasKey("Data" + manager.level) )
		{
			savedpoints = PlayerPrefs.GetInt("Data" + manager.level);
			if ( savedpoints < manager.points )
			{
				PlayerPrefs.SetInt("Data" + manager.level, manager.points);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Data" + manager.level, manager.points);
		}
		int savedlevel;
		// Levels keeps the highest level number finished, so replaying an earlier level leaves it
		// unchanged.
		if ( PlayerPrefs.HasKey("Levels") )
		{
			savedlevel = PlayerPrefs.GetInt("Levels");
			if ( manager.level > savedlevel )
			{
				PlayerPrefs.SetInt("Levels", manager.level);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Levels", manager.level);
		}
		yield return new WaitForSeconds(1);
		Application.LoadLevel(manager.nextlevel);
	}
}
