using UnityEngine;

[System.Serializable]
public class DotDisplay : MonoBehaviour {
	public GameObject source;
	
	/// <summary>
	/// Each call adds one more clone; clones are children of this spawner, so they follow it when
	/// it moves.
	/// </summary>
	public virtual void go(){
			
		GameObject clone;
		//instansiates a clone from the source at the location and rotation of the spawner itself
		clone = (GameObject)Instantiate(source, transform.position, transform.rotation);
		//the spawner becomes a 'parent' of the clone
		clone.transform.parent = transform;
		
	}
}
