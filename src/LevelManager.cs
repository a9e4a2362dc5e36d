/*
 * Sets the unlocked count to 48 in both the Levels preference and levels on wake. Start clears
 * complete and run, then sets run after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelManager : MonoBehaviour {
	public int levels;
	public bool complete;
	public bool run;
	public int levelcalibration;
	public Vector2 touchpos;
	public Camera cam;
	
	public virtual void Awake() {
		PlayerPrefs.SetInt("Levels",48);
		levels = 48;
	}
	
	public virtual IEnumerator Start () {
		run = false;
		complete = false;
		yield return new WaitForSeconds(1);
		run = true;
	} 
	
	public virtual void FixedUpdate () {
		if(Input.touchCount > 0){
			// Assigning the Vector3 world point to a Vector2 keeps only its x and y.
			touchpos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
		}
	}
}
