/*
 * Spawns a single prefab, loaded by number from Resources, at this object's position with a random
 * rotation. Once the shared Manager's count reaches zero, it sets end and complete and reloads the
 * scene after 0.75 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Generator2 : MonoBehaviour
{
	public Manager manager;
	public int ammount;
	public int colorstep;
	public GameObject nextspawn;
	
	public virtual void Start()
	{
		colorstep = 0;
		ammount = 1;
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		manager.count = ammount;
		manager.nextlevel = Application.loadedLevel;
		Step();
		// Each Euler angle is a whole number from 0 to 360.
		Instantiate(nextspawn, transform.position, Quaternion.Euler(UnityEngine.Random.Range(0, 361), UnityEngine.Random.Range(0, 361), UnityEngine.Random.Range(0, 361)));
	}
	
	public virtual void Update()
	{
		if ( manager.count == 0 )
		{
			StartCoroutine_Auto(reload());
			manager.end = true;
			manager.complete = true;
		}
	}
	
	public virtual void Step()
	{
		// The int range excludes 15, so resource names run from "1" to "14".
		int temp2 = UnityEngine.Random.Range(1, 15);
		nextspawn = (GameObject) Resources.Load("" + temp2);
	}
	
	public virtual IEnumerator reload()
	{
		yield return new WaitForSeconds(0.75F);
		Application.LoadLevel(Application.loadedLevel);
	}
}
