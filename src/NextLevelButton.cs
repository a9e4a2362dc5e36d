/*
 * Touch button that works while the Manager is paused: it highlights when the first touch is
 * within radius and, on release, forces the level to finish and loads scene index 2 after one
 * second. end sets complete, end and run and zeroes count, so the Manager's own end-of-level
 * handling in FixedUpdate also fires.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class NextLevelButton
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
			// Outside pause, worldPos keeps its last value, so the hover check below can still
			// show the over material but cannot trigger end.
			if	(manager.pause)
			{
				worldPos	=	cam.ScreenToWorldPoint(
					Input.GetTouch(0).position);
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&
				manager.pause	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius)
			{
				locker	=	false;
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&
				manager.pause	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	>	radius)
			{
				locker	=	true;
			}
			if	(Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius	&&	!locker)
			{
				renderer.material	=	over;
				if	(Input.GetTouch(0).phase	==
					TouchPhase.Ended	&&
					manager.pause)
				{
					StartCoroutine(end());
				}
			}
			else
			{
				renderer.material	=	standard;
			}
		}
		else
		{
			renderer.material	=	standard;
		}
	}

	public	IEnumerator	end()
	{
		manager.complete	=	true;
		manager.end	=	true;
		manager.run	=	true;
		manager.count	=	0;
		yield	return	new	WaitForSeconds(1);
		Application.LoadLevel(2);
	}
}
