/*
 * Reads the Levels preference into levels on start, creating it as zero if absent, and writes
 * seter to it when the A key is released.
 */
using UnityEngine;

[System.Serializable]
public class PlayerPrefsTest : MonoBehaviour {
	public int levels;
	public int seter;
	
	public virtual void Start () {
		if(PlayerPrefs.HasKey("Levels")){
			levels = PlayerPrefs.GetInt("Levels");
		} else {
			PlayerPrefs.SetInt("Levels", 0);
			levels = 0;
		}
	}
	
	public virtual void Update () {
		if(Input.GetKeyUp("a")){
			PlayerPrefs.SetInt("Levels",seter);
		}
	}
}
