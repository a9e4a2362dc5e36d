using UnityEngine;
using System.Collections;

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class ResultIndicator
	: MonoBehaviour
{
	public	Manager	manager;
	public	float	waittime;
	public	bool	allow;
	public	bool	grow;
	public	Material	goal;
	public	Material	fail;

	public	void	Start()
	{
		allow	=	true;
		grow	=	false;
		manager	=	GameObject.Find("Manager").GetComponent(
			"Manager")	as	Manager;
		transform.localScale	=	new	Vector3(0,	0,	0);
	}

	public	void	FixedUpdate()
	{
		// Runs once per level end: allow is cleared here so the material and points are applied
		// only once.
		if	(manager.end	&&	allow)
		{
			allow	=	false;
			// Meeting the turn goal, turns at or below turngoal, shows the goal material and earns
			// a point.
			if	(manager.turns	<=	manager.turngoal)
			{
				renderer.material	=	goal;
			}
			else
			{
				renderer.material	=	fail;
			}
			StartCoroutine(go());
		}
		if	(grow)
		{
			// Grows by 0.25 per step, so it reaches 0.75 in three steps.
			transform.localScale	=	Vector3.MoveTowards(
				transform.localScale,	new	Vector3(.75f,	.75f,	.75f),
				.25f);
		}
	}

	public	IEnumerator	go()
	{
		if	(manager.turns	<=	manager.turngoal)
		{
			manager.points	=	manager.points	+	1;
		}
		yield	return	new	WaitForSeconds(waittime);
		grow	=	true;
	}
}
