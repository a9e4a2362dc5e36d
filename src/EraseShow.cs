/*
 * Shows its renderer only while the linked EraseManager's type equals this object's own type,
 * rechecked every frame.
 */
using UnityEngine;

[System.Serializable]
public class EraseShow : MonoBehaviour {
	public EraseManager eraser;
	public int type;
	
	public virtual void Update () {
		if(eraser.type == type){
			this.renderer.enabled = true;
		} else {
			this.renderer.enabled = false;
		}
	}
}
