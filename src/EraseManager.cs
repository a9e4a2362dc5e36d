/*
 * Holds an integer type, reset to zero on start, that EraseShow compares against.
 */
using UnityEngine;

[System.Serializable]
public class EraseManager : MonoBehaviour {
	public int type;
	
	public virtual void Start () {
		type = 0;
	}
}
