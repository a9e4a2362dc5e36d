using UnityEngine;

[System.Serializable]
public class PauseFader : MonoBehaviour {
	public Manager manager;
	
	public virtual void Start () {
		manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		//appends the alpha of the object to 0, since it only needs to be seen in the pause menu
		//and not otherwise
		Color color = this.renderer.material.color;
		color.a = 0;
		this.renderer.material.color = color;
		this.renderer.enabled = true;
	}
	
	/// <summary>
	/// Fades toward half transparency by 0.075 per fixed step while paused; from 0 that takes about
	/// 7 steps.
	/// </summary>
	public virtual void FixedUpdate () {
		//determines whether to show this background or not
		if(manager.pause && !(manager.end) && !(manager.complete)){
			float tempAlpha = Mathf.MoveTowards(this.renderer.material.color.a,0.5f,0.075f);
			//appends the alpha of the object to be seen in the pause menu
			Color color = this.renderer.material.color;
			color.a = tempAlpha;
			this.renderer.material.color = color;
		}
		
		// Any of these conditions makes it fade back to 0, and they can hold in the same step as
		// the fade in, which they then override.
		if(!(manager.pause) || manager.end || manager.complete){
			float tempAlpha = Mathf.MoveTowards(this.renderer.material.color.a, 0,0.075f);
			//fades alpha out when the pause menu is left
			Color color = this.renderer.material.color;
			color.a = tempAlpha;
			this.renderer.material.color = color;
		}
	}
}
