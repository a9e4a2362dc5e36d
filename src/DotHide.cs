/*
 * Defines go with an empty body, so calling it changes nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class DotHide : MonoBehaviour
{
	public virtual void go()
	{
	}
}
