using UnityEngine;

[System.Serializable]
public class MenuAdapt : MonoBehaviour {
	
	/// <summary>
	/// Runs in Awake so the scene is switched before anything else in this menu starts.
	/// </summary>
	public virtual void Awake () {
		//if the device is not an iPhone 5 and the game is not running on Android
		//it will switch to the iPad menu
		if(iPhoneSettings.generation != iPhoneGeneration.iPhone5 && Application.platform != RuntimePlatform.Android){
			Application.LoadLevel("Menu (iPad)");
		}
		
	}
}
