using UnityEngine;

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class ElevatorPlatform
	: MonoBehaviour
{
	public	Manager	manager;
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

	/// <summary>
	/// Keeps the placed position and starts the platform at height 105 so it descends into place.
	/// </summary>
	public	void	Awake()
	{
		manager	=	GameObject.Find("Manager").GetComponent("Manager")
			as	Manager;
		transformsave	=	transform;
		transport	=	transform.position;
		Vector3	p	=	transform.position;
		p.y	=	105;
		transform.position	=	p;
	}

	public	void	FixedUpdate()
	{
		if	(!manager.run)
		{
			transform.position	=	Vector3.MoveTowards(
				transform.position,	transport,	speed);
		}
		if	(manager.complete)
		{
			transform.position	=	Vector3.MoveTowards(
				transform.position,	new	Vector3(
				transport.x,	105,	transport.z),	speed);
		}
	}
}
