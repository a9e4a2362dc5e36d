/*
 * On start, sets Data1 to Data{levels} in PlayerPrefs to 0; with levels at 0, nothing is written.
 */
using System;
using UnityEngine;

[Serializable]
public class ProgressResetter : MonoBehaviour
{
	public int levels;
	
	public virtual void Start()
	{
		for ( int j = 1; j < levels + 1; j++ )
		{
			PlayerPrefs.SetInt("Data" + j, 0);
		}
	}
	
	public virtual void Update()
	{
	}
}
