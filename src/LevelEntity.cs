/*
 * Holds one level tab's number and colour index, and loads that level's saved points on start.
 */
using UnityEngine;

[System.Serializable]
public class LevelEntity : MonoBehaviour {
	public int level;
	public int points;
	public string readstrand;
	public LevelManager manager;
	public int colorer;
	public int rand;
	
	public virtual void Awake () {
	}
	
	public virtual void Start () {
		manager = (LevelManager) GameObject.Find("Manager").GetComponent("LevelManager");
		// The key adds manager.levelcalibration, so with calibration 2, level 1 reads Data3; a
		// missing key is created as 0.
		readstrand = "Data" + (level + manager.levelcalibration);
			if(PlayerPrefs.HasKey(readstrand)){
				print("READ!");
				points = PlayerPrefs.GetInt(readstrand);
			} else {
				PlayerPrefs.SetInt(readstrand, 0);
				points = 0;
			}
	}
	
	public virtual void FixedUpdate () {
	}
}
