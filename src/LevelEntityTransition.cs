/*
 * Animates an object in from a collapsed state to the pose it was placed with, and back out when
 * the level ends. Awake records the placed position, rotation and scale, then collapses the
 * object. FixedUpdate eases toward the recorded pose while the LevelManager's run flag is false,
 * and toward the origin with zero scale once its complete flag is set. The justscale flag leaves
 * position and rotation untouched, and justy limits the scale animation to the Y axis.
 */
using UnityEngine;

[System.Serializable]

public class LevelEntityTransition
	: MonoBehaviour
{
	public	LevelManager	manager;
	public	Vector3	transport;
	public	Vector3	scale;
	public	Quaternion	rot;
	public	Transform	transformsave;
	public	float	speed;
	public	float	damping;
	public	bool	end	=	false;
	public	bool	timer1	=	false;
	public	bool	timer2	=	false;
	public	bool	justscale	=	false;
	public	bool	justy	=	false;

	public	void	Awake()
	{
		manager	=	GameObject.Find("Manager").GetComponent("LevelManager")
			as	LevelManager;
		transformsave	=	transform;
		// These targets must be read before the collapse below overwrites the transform, or the
		// object would animate back to the origin and zero scale.
		transport	=	transform.position;
		rot	=	transform.rotation;
		scale	=	transform.localScale;
		if	(justy)
		{
			Vector3	s	=	transform.localScale;
			s.y	=	0;
			transform.localScale	=	s;
		}
		else
		{
			transform.localScale	=	new	Vector3(0,	0,	0);
		}
		if	(!justscale)
		{
			transform.rotation	=	Quaternion.Euler(0,	0,	0);
			transform.position	=	new	Vector3(0,	0,	0);
		}
	}

	public	void	FixedUpdate()
	{
		if	(!manager.run)
		{
			if	(!justscale)
			{
				transform.position	=	Vector3.MoveTowards(
					transform.position,	transport,	speed);
				transform.rotation	=	Quaternion.Slerp(
					transform.rotation,	rot,	0.1F);
			}
			if	(justy)
			{
				Vector3	s	=	transform.localScale;
				s.y	=	Mathf.MoveTowards(
					transform.localScale.y,	scale.y,	speed);
				transform.localScale	=	s;
			}
			else
			{
				transform.localScale	=	Vector3.MoveTowards(
					transform.localScale,	scale,	speed);
			}
		}
		if	(manager.complete)
		{
			if	(!justscale)
			{
				transform.position	=	Vector3.MoveTowards(
					transform.position,	new	Vector3(0,	0,	0),	speed);
				transform.rotation	=	Quaternion.Slerp(
					transform.rotation,	Quaternion.Euler(0,	0,	0),	0.1F);
			}
			if	(justy)
			{
				Vector3	s	=	transform.localScale;
				s.y	=	Mathf.MoveTowards(
					transform.localScale.y,	0,	speed);
				transform.localScale	=	s;
			}
			else
			{
				transform.localScale	=	Vector3.MoveTowards(
					transform.localScale,	new	Vector3(0,	0,	0),	speed);
			}
		}
	}
}
