/*
 * On a touch before the manager is complete, flags it ended and complete, waits 0.75 seconds, then
 * loads the Menu level.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class TouchAnywhere : MonoBehaviour
{
		public string next;
		public	Manager manager;
		public void FixedUpdate () {
			if(Input.touchCount > 0 && !manager.complete)
			StartCoroutine(end());
		}
		public	IEnumerator end () {
			manager.end = true;
			// Setting complete here stops later frames from starting the coroutine again.
			manager.complete = true;
			yield return new WaitForSeconds(0.75f);
			Application.LoadLevel("Menu");
		}
}
