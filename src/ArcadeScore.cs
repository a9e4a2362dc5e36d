/*
 * A component whose Start and Update hooks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ArcadeScore : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
}
