/*
 * Spins this object's rigidbody using the legacy iPhoneInput touches. A touch start stops any
 * spin, and dragging rotates the object directly by the pixel delta × rotationRate. Lifting the
 * finger adds torque from the last delta × rotationRate × 8, so a flick keeps the object turning.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchRotator : MonoBehaviour
{
    public float minHeight;
    public float maxHeight;
    public float elevationRate;
    public float rotationRate;
    
	public TouchRotator()
	{
		this.minHeight = 0.2f;
		this.maxHeight = 3f;
		this.elevationRate = 0.01f;
		this.rotationRate = 0.3f;
	}
	
	public virtual void Update()
	{
		iPhoneTouch[] touches = iPhoneInput.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			iPhoneTouch touch = touches[i];
			if (touch.phase == iPhoneTouchPhase.Began)
			{
				transform.rigidbody.angularVelocity = new Vector3(0, 0, 0);
			}
			if (touch.phase == iPhoneTouchPhase.Moved)
			{
				transform.Rotate(Vector3.up * touch.positionDelta.x * rotationRate);
				transform.Rotate(Vector3.left * touch.positionDelta.y * rotationRate);
			}
			if (touch.phase == iPhoneTouchPhase.Ended)
			{
				// A last x delta of 10 gives a torque of 10 × 0.3 × 8 = 24 about the y axis.
				transform.rigidbody.AddTorque(touch.deltaPosition.y * rotationRate * 8, touch.deltaPosition.x * rotationRate * 8
					, 0);
			}
		}
	}
}
