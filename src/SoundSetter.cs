using System;
using UnityEngine;

[System.Serializable]
public class SoundSetter : MonoBehaviour
{
		public void Awake () {
			//the beginning of a global prefs reader to determine the mute setting, set to 1
			if(!PlayerPrefs.HasKey("Sound"))
					PlayerPrefs.SetInt("Sound", 1);
				}
}
