/*
 * Reads the last score and the high score from PlayerPrefs on start, saving the last score as the
 * new high score when it is larger. It then shows both values every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class EndScore : MonoBehaviour
{
	public Manager manager;
	public int newscore;
	public int highscore;
	public TextMesh tm;
	
	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so both values read 0 before anything is saved.
		newscore = PlayerPrefs.GetInt("LastScore");
		highscore = PlayerPrefs.GetInt("HighScore");
		if ( newscore > highscore )
		{
			highscore = newscore;
			PlayerPrefs.SetInt("HighScore", newscore);
		}
		tm = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
	}
	
	public virtual void Update()
	{
		tm.text = "Score: " + newscore + "\n" + " - " + "\n" + "High Score: " + highscore;
	}
}
