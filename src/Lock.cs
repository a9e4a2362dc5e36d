/*
 * Copies target's rotation onto this object after each frame's updates.
 */
using UnityEngine;

[System.Serializable]
public class Lock : MonoBehaviour {
	public Transform target;
	
	public virtual void LateUpdate () {
		transform.rotation = target.rotation;
	}
}
