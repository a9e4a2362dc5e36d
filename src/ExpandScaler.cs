using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ExpandScaler : MonoBehaviour
{
	public float waittime;
	public float endtime;
	public bool expand;
	public bool shrink;
	
	public virtual void Start()
	{
		StartCoroutine_Auto(go());
	}
	
	public virtual void FixedUpdate()
	{
		float temp;
		Vector3 temp2;
		int resetY;
		Vector3 temp3;
		if ( expand )
		{
			if ( transform.localScale.y < 15 )
			{
				temp = transform.localScale.y + 0.75F;
				temp2 = transform.localScale;
				temp2.y = temp;
				transform.localScale = temp2;
			}
		}
		// This check runs even when expand is false, so any Y above 15 is reset to 1.
		if ( transform.localScale.y > 15 )
		{
			expand = false;
			resetY = 1;
			temp3 = transform.localScale;
			temp3.y = resetY;
			transform.localScale = temp3;
		}
	}
	
	public virtual IEnumerator go()
	{
		yield return new WaitForSeconds(waittime);
		expand = true;
	}
}
