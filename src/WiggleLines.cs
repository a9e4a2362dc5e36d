using UnityEngine;

[System.Serializable]
public class WiggleLines : MonoBehaviour
{
	public Transform target;
	public	float speed;
	public float radius;
	public int direction;
	public float curve;
	public bool allow;
	public int rand;
	public float stepper;
	
	public void Start () {
			allow = true;
		target = GameObject.Find("Target").transform;     //Assigment
		speed = Random.Range(0.75f,3);                    //Random Speed
		radius = Random.Range(0.75f,3.5f);                //Random Radius
		curve = Random.Range(0f,1);                       // Random Elipse Tightness
		// The int overload excludes the upper bound, so rand is 1 or 2, giving an even chance for
		// each direction.
		rand = Random.Range(1,3);                         //Random Value for Direction
		if(rand == 1)                                     //Randomly Decide the Direction
		direction = 1;
		else direction = -1;
	}
	
	public void FixedUpdate () {                          //Continuous
		// The -10 offset keeps the centre below the view; y spans -10 plus or minus radius.
		var y = Mathf.Sin(Time.time * speed * direction) * radius - 10;  //Set y to go along a sine curve that scales with speed, 
		var position = transform.position;
		position.y = y;                                                 //direction, and radius and shift it down outside the view
		transform.position = position;
		// Adding curve to the x radius stretches the path horizontally, e.g. radius 2 and curve
		// 0.5 trace a 2.5 by 2 ellipse.
		var x = Mathf.Cos(Time.time * speed * direction) * (radius + curve);  //Same thing but it follows the cosine path and adds the
		position = transform.position;
		position.x = x;                                                         //ellipsey curve prop
		transform.position = position;
	}
}
