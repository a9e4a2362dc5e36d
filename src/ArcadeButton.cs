/*
 * Loads the scene named Arcade whenever more than two touches are on screen.
 */
using UnityEngine;

[System.Serializable]
public class ArcadeButton : MonoBehaviour {
	
	public virtual void Update () {
		if(Input.touchCount>2){
			Application.LoadLevel("Arcade");
		}
	}
}
