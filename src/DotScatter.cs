/*
 * On wake, places the object at a random point whose coordinates are integers from -5 to 4.
 */
using System;
using UnityEngine;

[Serializable]
public class DotScatter : MonoBehaviour
{
	public virtual void Awake()
	{
		transform.position = new Vector3(UnityEngine.Random.Range(- 5, 5), UnityEngine.Random.Range(- 5, 5), UnityEngine.Random.Range(- 5, 5));
	}
}
