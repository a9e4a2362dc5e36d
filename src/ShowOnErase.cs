/*
 * Hides its renderer at start until Show is called to reveal it.
 */
using UnityEngine;

[System.Serializable]
public class ShowOnErase : MonoBehaviour {

	public virtual void Start () {
		this.renderer.enabled = false;
	}
	
	public virtual void Show (){
		this.renderer.enabled = true;
	}
}
