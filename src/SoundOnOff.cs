using UnityEngine;

[System.Serializable]
public class SoundOnOff : MonoBehaviour {
		
		//set up some globals that I got sick of declaring
		public AudioButton parentobj;
		public int setter;
		public int check;
		public void Start () {
			//get the reference to my parent
			parentobj = (AudioButton)transform.parent.GetComponent("AudioButton");
			//This is here to initialize the variable since the script is an object in
			//setup, and it wont be able to set it up automatically when
			//the game is loaded with this off. Some more details below.
			setter = PlayerPrefs.GetInt("Sound");
		}
		
		public void FixedUpdate () {
			//if the screen is touched, regrab the appropriate variable for dynamics
			if(Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			setter = PlayerPrefs.GetInt("Sound");
			//Here is the part that checks our globally saved setting against the one 		//here on the parent. This means when its changed at either button, it'll 		//change every other button that has a sound on/off to (globally) match where 		//the mute has been set
			if(parentobj.setsoundto == setter)
			   //enable my own renderer when it matches the parents, or disable when it 			   //does not
				gameObject.renderer.enabled = true;
			else gameObject.renderer.enabled = false;
		}
}
