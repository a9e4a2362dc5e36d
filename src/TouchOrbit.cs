/*
 * Orbits the camera around target by touch. One finger dragging changes the yaw x and the pitch y,
 * which start from the object's Euler angles, and two fingers pinching change distance. Input is
 * ignored while manager.pause or manager.end is set. Each LateUpdate clamps the pitch, then lerps
 * the camera toward a point distance units behind target along that rotation, at cameraSpeed ×
 * deltaTime. Once the level ends, the component disables itself unless turnallow is set.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class TouchOrbit : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float wheelSpeed;
    public float xSpeed;
    public float ySpeed;
    public int yMinLimit;
    public int yMaxLimit;
    public float minDistance;
    public Touch touch;
    public float curDist;
    public float lastDist;
    public float pinchSpeed;
    public float cameraSpeed;
    private float x;
    private float y;
    public Manager manager;
    public bool turnallow;
    
	public TouchOrbit()
	{
		this.distance = 20f;
		this.wheelSpeed = 10f;
		this.xSpeed = 250f;
		this.ySpeed = 120f;
		this.yMinLimit = -20;
		this.yMaxLimit = 80;
		this.minDistance = 5f;
		this.cameraSpeed = 1f;
	}
	
	public virtual void Start()
	{
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		Vector3 angles;
		angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}
	
	public virtual void LateUpdate()
	{
		// After the level ends, the orbit switches itself off unless turnallow is set.
		if (manager.end && !(turnallow))
		{
			TouchOrbit orbit = (TouchOrbit)gameObject.GetComponent("TouchOrbit");
			orbit.enabled = false;
		}
		Touch touch1;
		Touch touch2;
		Quaternion rotation;
		Vector3 negDistance;
		Vector3 position;
		if (!(manager.pause) && !(manager.end) && target && camera)
		{
			if ((Input.touchCount == 1))
			{
				if ((Input.GetTouch(0).phase == TouchPhase.Moved))
				{
					touch = Input.GetTouch(0);
					// A 10-pixel drag in x with xSpeed 250 adds 10 × 250 × 0.02 = 50 degrees of
					// yaw.
					x = x + touch.deltaPosition.x * xSpeed * 0.02f;
					y = y - (touch.deltaPosition.y * ySpeed * 0.02f);
				}
			}
			if ((Input.touchCount > 1))
			{
				if (((Input.GetTouch(0).phase == TouchPhase.Moved) || (Input.GetTouch(1).phase == TouchPhase.Moved))
					)
				{
					touch1 = Input.GetTouch(0);
					touch2 = Input.GetTouch(1);
					curDist = Vector2.Distance(touch1.position, touch2.position);
					// Fingers spreading apart shrink distance and fingers closing grow it, by the
					// gap between the two deltas × pinchSpeed / 10. lastDist keeps this spread for
					// comparison on the next step.
					if (curDist > lastDist)
					{
						distance = distance - ((Vector2.Distance(touch1.deltaPosition, touch2.deltaPosition) * pinchSpeed / 10)
							);
					}
					else
					{
						distance = distance + ((Vector2.Distance(touch1.deltaPosition, touch2.deltaPosition) * pinchSpeed / 10)
							);
					}
					lastDist = curDist;
				}
			}
		}
		if (!(manager.end))
		{
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			rotation = Quaternion.Euler(y, x, 0);
			negDistance = new Vector3(0, 0, -distance);
			position = rotation * negDistance + target.position;
			transform.position = Vector3.Lerp(transform.position, position, cameraSpeed * Time.deltaTime);
			transform.rotation = rotation;
		}
	}
	
	/// <summary>
	/// Adds or removes one full turn only when the angle is beyond ±360, then clamps it; for
	/// example, 400 becomes 40, which stays 40 with limits of -20 to 80.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360)
		{
			angle = angle + 360;
		}
		if (angle > 360)
		{
			angle = angle - 360;
		}
		return Mathf.Clamp(angle, min, max);
	}
}
