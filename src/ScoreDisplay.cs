/*
 * Keeps one persistent score label across scene loads while the Arcade scene is active, moving the
 * shown value one point per frame toward manager.score.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreDisplay : MonoBehaviour
{
    public Manager manager;
    public int score;
    public TextMesh label;
    
	public virtual void Start()
	{
		// Another object named Score makes this one a duplicate, so this one is destroyed.
		if ((GameObject.Find("Score") && (GameObject.Find("Score") != gameObject)))
		{
			Destroy(gameObject);
		}
		Application.DontDestroyOnLoad(gameObject);
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		score = manager.score;
		label = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
	}
	
	public virtual void Update()
	{
		score = (int)Mathf.MoveTowards(score, manager.score, 1);
		label.text = "Score: " + score;
		if ((Application.loadedLevelName != "Arcade"))
		{
			Destroy(gameObject);
		}
	}
}
