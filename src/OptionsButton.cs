/*
 * Touch button that, once the Manager's end flag is set, loads the Options scene one second after
 * a touch that began within radius is released there. worldPos tracks the touch at all times, so
 * the button highlights on hover even before end, but locker changes only while end is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class OptionsButton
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
		if	(Input.touchCount	>	0)
		{
			worldPos	=	cam.ScreenToWorldPoint(
				Input.GetTouch(0).position);
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&
				manager.end	&&
				Vector3.Distance(
				gameObject.transform.position,
				worldPos)	<	radius)
			{
				locker	=	false;
			}
			if	(Input.GetTouch(0).phase	==
				TouchPhase.Began	&&	manager.end	&&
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
				// Before end, locker keeps its value from earlier touches, and that value decides
				// whether hovering highlights.
				if	(Input.GetTouch(0).phase	==
					TouchPhase.Ended	&&
					manager.end)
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
		yield	return	new	WaitForSeconds(1);
		Application.LoadLevel("Options");
	}
}
