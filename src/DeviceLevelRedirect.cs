/*
 * On load, switches to the scene "Levels(4G)" unless running on Android or an iPhone 5.
 */
using System;
using UnityEngine;

[Serializable]
public class DeviceLevelRedirect : MonoBehaviour
{
	public virtual void Awake()
	{
		if ( iPhoneSettings.generation != iPhoneGeneration.iPhone5 && Application.platform != RuntimePlatform.Android )
		{
			Application.LoadLevel("Levels(4G)");
		}
	}
}
