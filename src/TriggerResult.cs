/*
 * Pulses this object's size when go runs. Start fixes the rest scale at 1.15 × 1.15 × 1.01 and
 * stores it in hold. go stores the current scale in hold, sets allow for one second, then clears
 * it. While allow is set, FixedUpdate grows x and y toward hold plus mod; afterwards it shrinks
 * them back to hold.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerResult : MonoBehaviour
{
    public Vector3 hold;
    public Material line;
    public Material gold;
    public float mod;
    public bool allow;

	public virtual void Start()
	{
		mod = 1;
		Vector3 scale = transform.localScale;
		scale.x = 1.15f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = 1.15f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = 1.01f;
		transform.localScale = scale;
		hold = transform.localScale;
		allow = false;
	}

	public virtual void FixedUpdate()
	{
		Vector3 scale;
		if (allow)
		{
			if ((transform.localScale.x != hold.x + mod))
			{
				scale = transform.localScale;
				// With hold 1.15 and mod 1, x climbs 1.35, 1.55 and so on to 2.15 in five steps;
				// only x is tested, and y moves alongside it.
				scale.x = Mathf.MoveTowards(transform.localScale.x, hold.x + mod, 0.2f);
				transform.localScale = scale;
				scale = transform.localScale;
				scale.y = Mathf.MoveTowards(transform.localScale.y, hold.y + mod, 0.2f);
				transform.localScale = scale;
			}
		}
		else
		{
			if ((transform.localScale.x != hold.x))
			{
				scale = transform.localScale;
				scale.x = Mathf.MoveTowards(transform.localScale.x, hold.x, 0.2f);
				transform.localScale = scale;
				scale = transform.localScale;
				scale.y = Mathf.MoveTowards(transform.localScale.y, hold.y, 0.2f);
				transform.localScale = scale;
			}
		}
	}
	
	public virtual IEnumerator go()
	{
		hold = transform.localScale;
		allow = true;
		yield return new WaitForSeconds(1);
		allow = false;
	}
}
