/*
 * Zeroes the keys Data1 through DataN on start, N being the build's scene count, and sets Levels
 * to zero.
 */
using UnityEngine;

[System.Serializable]
public class AutoErase: MonoBehaviour {

	public virtual void Start () {
		for(int i = 1; i<Application.levelCount+1;i++){
			PlayerPrefs.SetInt("Data"+i,0);
		}
		PlayerPrefs.SetInt("Levels",0);
	}
}
