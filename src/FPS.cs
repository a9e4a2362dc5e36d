/*
 * Asks the engine for a target of 60 frames per second when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class FPS : MonoBehaviour
{
	public virtual void Start()
	{
		Application.targetFrameRate = 60;
	}
}
