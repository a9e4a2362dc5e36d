using UnityEngine;
using System.Collections;

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class ScoreGrowth
	: MonoBehaviour
{
	public	Manager	manager;
	public	float	waittime;
	public	bool	allow;
	public	bool	grow;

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
		// Adds one point once when the level ends, then grows the display after waittime.
		if	(manager.end	&&	allow)
		{
			allow	=	false;
			StartCoroutine(go());
		}
		if	(grow)
		{
			transform.localScale	=	Vector3.MoveTowards(
				transform.localScale,	new	Vector3(.75f,	.75f,	.75f),
				.25f);
		}
	}

	public	IEnumerator	go()
	{
		manager.points	=	manager.points	+	1;
		yield	return	new	WaitForSeconds(waittime);
		grow	=	true;
	}
}
