/*
 * Toggles the Manager's pause flag when a touch is released above a height threshold, testing only
 * the touch's world Y rather than a distance. radius is that threshold: 80 while unpaused and -50
 * while paused, so the area that toggles pause grows once paused.
 */
using UnityEngine;

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class PauseButton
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
		distance	=	worldPos.y;
		if	(Input.touchCount	>	0)
		{
			worldPos	=	cam.ScreenToWorldPoint(
				Input.GetTouch(0).position);
			// A touch beginning below the threshold locks the button, so only touches starting
			// above it can toggle; nothing here changes while end is set.
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&	!manager.end	&&
				worldPos.y	>	radius)
			{
				locker	=	false;
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&	!manager.end	&&
				worldPos.y	<	radius)
			{
				locker	=	true;
			}
			if	(worldPos.y	>	radius	&&	!locker)
			{
				if	(Input.GetTouch(0).phase	==
					TouchPhase.Ended	&&	!manager.end)
				{
					end();
				}
			}
		}
		if	(manager.pause)
		{
			radius	=	-50;
		}
		else
		{
			radius	=	80;
		}
	}

	public	void	end()
	{
		manager.pause	=	!manager.pause;
	}
}
