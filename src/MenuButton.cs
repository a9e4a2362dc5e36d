/*
 * Acts as an end-of-level touch button. While the Manager's end flag is set, it tracks the first
 * touch in world space, highlights when the touch is within radius, and runs end on release. end
 * marks the level complete and stores two values in PlayerPrefs: the best points for this level
 * and the highest level reached. It then loads the next scene after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class MenuButton
	: MonoBehaviour
{
	public	Manager	manager;
	public	Vector3	worldPos;
	public	Material	standard;
	public	Material	over;
	public	Camera	cam;
	public	float	distance;
	public	float	radius;
	public	bool	locker	=	false;

	public	void	Start()
	{
		manager	=	GameObject.Find("Manager").GetComponent(
			"Manager")	as	Manager;
	}

	public	void	FixedUpdate()
	{
		distance	=	Vector3.Distance(
			gameObject.transform.position,	worldPos);
		if	(Input.touchCount	>	0)
		{
			// worldPos updates only while end is set, so distance and the hover checks below use
			// the last recorded point otherwise.
			if	(manager.end)
			{
				worldPos	=	cam.ScreenToWorldPoint(
					Input.GetTouch(0).position);
			}
			// locker decides whether a touch may trigger the button. A touch that starts inside
			// the radius unlocks it only after end. Any touch that starts outside, or inside
			// before end, locks it until the next touch begins.
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&	manager.end	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius)
			{
				locker	=	false;
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	>	radius)
			{
				locker	=	true;
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&	!manager.end	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius)
			{
				locker	=	true;
			}
			if	(Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius	&&	!locker)
			{
				if	(renderer.material	!=	over)
				{
					renderer.material	=	over;
				}
				if	(Input.GetTouch(0).phase	==
					TouchPhase.Ended	&&	manager.end)
				{
					StartCoroutine(end());
				}
			}
			else
			{
				if	(renderer.material	!=	standard)
				{
					renderer.material	=	standard;
				}
			}
		}
		else
		{
			if	(renderer.material	!=	standard)
			{
				renderer.material	=	standard;
			}
		}
	}

	public	IEnumerator	end()
	{
		manager.complete	=	true;
		int	savedpoints;
		if	(PlayerPrefs.HasKey("Data"	+	manager.level))
		{
			savedpoints	=	PlayerPrefs.GetInt(
				"Data"	+	manager.level);
			// Keeps the higher score: saved 2 and current 3 stores 3, while saved 3 and current 2
			// leaves 3.
			if	(savedpoints	<	manager.points)
			{
				PlayerPrefs.SetInt("Data"	+	
					manager.level,	manager.points);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Data"	+	manager.level,
				manager.points);
		}
		int	savedlevel;
		if	(PlayerPrefs.HasKey("Levels"))
		{
			savedlevel	=	PlayerPrefs.GetInt("Levels");
			if	(manager.level	>	savedlevel)
			{
				PlayerPrefs.SetInt("Levels",
					manager.level);
			}
		}
		else
		{
			PlayerPrefs.SetInt("Levels",	manager.level);
		}
		yield	return	new	WaitForSeconds(1);
		Application.LoadLevel("Levels Modded");
		Application.LoadLevel(2);
	}
}
