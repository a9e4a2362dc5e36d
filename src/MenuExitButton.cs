/*
 * Returns to the Menu scene when a touch that began within radius of the button is released there,
 * and shows the over material while the touch hovers. It tracks every touch regardless of game
 * state. end sets complete and run on the LevelManager, waits 0.75 s, then loads the Menu scene.
 */
using UnityEngine;
using System.Collections;

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class MenuExitButton
	: MonoBehaviour
{
	public	LevelManager	manager;
	public	Vector3	worldPos;
	public	Material	standard;
	public	Material	over;
	public	Camera	cam;
	public	float	distance;
	public	float	radius;
	public	bool	locker	=	false;
	public	LevelManager	king;

	public	void	Start()
	{
		manager	=	GameObject.Find("Manager").GetComponent(
			"LevelManager")	as	LevelManager;
		king	=	GameObject.Find("Center").GetComponent(
			"LevelScroller")	as	LevelManager;
	}

	public	void	FixedUpdate()
	{
		if	(Input.touchCount	>	0)
		{
			worldPos	=	cam.ScreenToWorldPoint(
				Input.GetTouch(0).position);
			// A touch beginning inside the radius unlocks the button and one beginning outside
			// locks it, so dragging onto the button never fires it.
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&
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
			if	(Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius	&&	!locker)
			{
				renderer.material	=	over;
				if	(Input.GetTouch(0).phase	==
					TouchPhase.Ended	&&	!locker)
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
		manager.run	=	true;
		yield	return	new	WaitForSeconds(.75F);
		Application.LoadLevel("Menu");
	}
}
