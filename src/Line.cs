using UnityEngine;

//Makes the script show up in the inspector's Component menu using
//the defined path below instead of as a generic script.
//This path is relative to the Components menu.
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Look At")]

//Makes the script able to be serialized.
//This is important for the inspector to be able to display
//instantiated (prefab) Components properly.
[System.Serializable]

public class Line
	: MonoBehaviour
{
	public	Transform	anchor1;
	public	Transform	anchor2;
	public	Vector3	midpoint;
	public	float	distance;
	public	bool	solved;
	public	float	speed;
	public	float	damping	=	6.0F;
	public	Manager	manager;
	public	bool	mid	=	false;
	public	bool	change	=	false;
	public	Color	colorset;
	public	float	lerpedcolor;

	public	void	Start()
	{
		// Colour comes from the parent object's name; parents with other names keep the material's
		// own colour.
		if	(transform.parent.name	==	"Red")
		{
			renderer.material.color	=	new Color(.5f,	1.25f,	2f,	2.55f);
		}
		if	(transform.parent.name	==	"Green")
		{
			renderer.material.color	=	new Color(2.27f,	.94f,	0);
		}
		if	(transform.parent.name	==	"Blue")
		{
			renderer.material.color	=	new Color(
				2.39f,	1.75f,	0);
		}
		if	(transform.parent.name	==	"Purple")
		{
			renderer.material.color	=	new Color(
				2.32f,	.62f,	.62f);
		}
		speed	=	3;
		colorset	=	renderer.material.color;
		manager	=	GameObject.Find("Manager").GetComponent(
			"Manager")	as	Manager;
	}

	/// <summary>
	/// Once solved, the line moves to the anchors' midpoint, stretches its z scale to their
	/// distance, and turns to face anchor1.
	/// </summary>
	public	void	Update()
	{
		Quaternion	rotation;
		if	(solved)
		{
			midpoint	=	(anchor1.position	+	anchor2.position)	/
				2;
			distance	=	Vector3.Distance(anchor1.position,
				anchor2.position);
			// MoveTowards steps by speed each frame, so with speed 3 a gap of 10 units closes in 4
			// frames.
			transform.position	=	Vector3.MoveTowards(
				transform.position,	midpoint,	speed);
			Vector3	s	=	transform.localScale;
			s.z	=	Mathf.MoveTowards(
				transform.localScale.z,	distance,	speed);
			transform.localScale	=	s;
			rotation	=	Quaternion.LookRotation(
				anchor1.position	-
				transform.position);
			transform.rotation	=	Quaternion.Slerp(
				transform.rotation,	rotation,	Time.deltaTime	*
				damping);
		}
	}

	public	void	go()
	{
		solved	=	true;
	}

	/// <summary>
	/// Highlighting only applies while the line is unsolved and the level has not ended.
	/// </summary>
	public	void	on()
	{
		if	(!solved	&&	!manager.end)
		{
			gameObject.layer	=	9;
		}
	}

	public	void	off()
	{
		gameObject.layer	=	0;
	}
}
