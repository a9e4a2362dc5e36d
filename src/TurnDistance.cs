using UnityEngine;

[System.Serializable]
public class TurnDistance : MonoBehaviour
{
		//reference to the manager
		public Manager manager;
		public Camera cam;
		public Vector3 worldPos;
		public Vector3 lastPos;
		public float distance;
		public float holddist;

		public void Start () {
			// Cast fails at startup if no object named "Manager" carries a Manager component;
			// FixedUpdate then dereferences it every step.
			manager = (Manager) GameObject.Find("Manager").GetComponent("Manager");
		}

		public void FixedUpdate () {
			//set the manager's distance to my own so it is the global distance
			manager.distance = distance;
			//if the screen is pressed, it will calculate the difference 
			//in this distance and add it to the current distance
			
			if(Input.touchCount > 0 && !manager.end && !manager.pause)
			{
				worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position); 
				if(Input.GetTouch(0).phase == TouchPhase.Began && !manager.end)
				{
					lastPos = worldPos;
					holddist = distance;
				}
				// Each drag adds its straight-line span from the touch start, scaled down by 16,
				// onto the total held before that drag.
				distance = holddist + (Vector3.Distance(worldPos, lastPos) / 16);
				// Storing the total on release makes the next drag start from it instead of from
				// zero.
				if(Input.GetTouch(0).phase == TouchPhase.Ended && !manager.end)
				holddist = distance;
			}
		}
}
