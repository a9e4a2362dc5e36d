/*
 * Rotates this object while one finger drags. A touch start saves the rotation and the touch
 * point; then the pitch and yaw become the saved angles plus the pixel offset in y and x, at one
 * degree per pixel, and roll is dropped. Lifting the finger, or having no touches, stops this.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchTurn : MonoBehaviour
{
    public bool allow;
    public Vector2 worldPos;
    public Vector3 savetouch;
    public Quaternion transsave;
    public Camera view;
    
	public virtual void Start()
	{
		allow = false;
	}
	
	public virtual void Update()
	{
		if ((Input.touchCount > 0))
		{
			worldPos = Input.GetTouch(0).position;
			if ((Input.GetTouch(0).phase == TouchPhase.Began))
			{
				transsave = transform.rotation;
				savetouch = worldPos;
				allow = true;
			}
			if (allow)
			{
				transform.rotation = Quaternion.Euler(transsave.eulerAngles.x + (worldPos.y - savetouch.y),
					transsave.eulerAngles.y + (worldPos.x - savetouch.x), 0);
			}
			if ((Input.GetTouch(0).phase == TouchPhase.Ended))
			{
				allow = false;
			}
		}
		else
		{
			allow = false;
		}
	}
}
