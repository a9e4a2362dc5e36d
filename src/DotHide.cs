using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DotHide : MonoBehaviour
{
	public virtual void go()
	{
	}
	
	public virtual void Main()
	{
	}
}
