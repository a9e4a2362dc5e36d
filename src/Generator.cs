/*
 * Spawns one to three prefabs in colour order (red, then green, then blue) and reloads the scene
 * once the shared Manager's count reaches zero. Start writes the spawn count into count and the
 * current scene into nextlevel. Before each spawn it calls Step, which picks one of two prefabs
 * for the next colour. Update starts a one-second reload and sets end and complete while count is
 * zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Generator : MonoBehaviour
{
	public Manager manager;
	public int ammount;
	public GameObject red1;
	public GameObject red2;
	public GameObject green1;
	public GameObject green2;
	public GameObject blue1;
	public GameObject blue2;
	public int colorstep;
	public GameObject nextspawn;
	
	public virtual void Start()
	{
		colorstep = 0;
		// Random.Range with int bounds excludes the upper bound, so ammount is 1, 2 or 3 and
		// colorstep never passes 3.
		ammount = UnityEngine.Random.Range(1, 4);
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		manager.count = ammount;
		manager.nextlevel = Application.loadedLevel;
		for ( int j = 0; j < ammount; j++ )
		{
			Step();
			Instantiate(nextspawn);
		}
	}
	
	public virtual void Update()
	{
		if ( manager.count == 0 )
		{
			// Update keeps running until the load happens, so a new reload coroutine starts on
			// every frame that count stays zero.
			StartCoroutine_Auto(reload());
			manager.end = true;
			manager.complete = true;
		}
	}
	
	public virtual void Step()
	{
		colorstep++;
		if ( colorstep == 1 )
		{
			int choice = UnityEngine.Random.Range(1, 3);
			if ( choice == 1 )
			{
				nextspawn = red1;
			}
			if ( choice == 2 )
			{
				nextspawn = red2;
			}
		}
		if ( colorstep == 2 )
		{
			int choice = UnityEngine.Random.Range(1, 3);
			if ( choice == 1 )
			{
				nextspawn = green1;
			}
			if ( choice == 2 )
			{
				nextspawn = green2;
			}
		}
		if ( colorstep == 3 )
		{
			int choice = UnityEngine.Random.Range(1, 3);
			if ( choice == 1 )
			{
				nextspawn = blue1;
			}
			if ( choice == 2 )
			{
				nextspawn = blue2;
			}
		}
	}
	
	public virtual IEnumerator reload()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}
}
