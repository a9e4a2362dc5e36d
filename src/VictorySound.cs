/*
 * Plays the victory clip once, 0.25 seconds after the manager reaches a count of zero with end
 * set, while not complete or paused, and only if allowsound is 1.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class VictorySound : MonoBehaviour
{
		public AudioClip clip;
		public	Manager manager;
		public bool allow;

		public void Start () {
			allow = true;
			manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
			gameObject.AddComponent (typeof(AudioSource));
			audio.volume = 0.25f;
		}

		public void Update () {
			if(allow && manager.count == 0 && manager.end && !manager.complete && !manager.pause)
			StartCoroutine(player());
		}

		public IEnumerator player () {
			// Cleared before the wait so Update starts no second coroutine from this instance.
			allow = false;
			yield return new WaitForSeconds(0.25f);
			if(manager.allowsound == 1)
			audio.PlayOneShot(clip);
		}	
}
