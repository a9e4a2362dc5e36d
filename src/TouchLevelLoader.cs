/*
 * Loads the scene named in level as soon as three or more fingers touch the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchLevelLoader : MonoBehaviour
{
    public string level;
    
	public virtual void Update()
	{
		if ((Input.touchCount > 2))
		{
			Application.LoadLevel(level);
		}
	}
}
