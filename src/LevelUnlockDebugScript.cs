/*
 * Checks for more than four touches each fixed step but takes no action.
 */
using UnityEngine;

[System.Serializable]
public class LevelUnlockDebugScript : MonoBehaviour {
	public LevelManager target;
	
	public virtual void FixedUpdate () {
		
		if(Input.touchCount > 4){
		}
	}
}
