/*
 * Builds a grid of level tabs from the scroll prefab and lets the player drag the grid vertically
 * between min and max. Start clones ammount tabs as children, numbering them from 1, cycling
 * colorer through 1 to 4 and laying out three per row. Each fixed step clamps y, then while a drag
 * is allowed moves y by the touch's vertical offset from where it began. locker rises once the
 * touch strays more than 10 units, so LevelButton can ignore the press.
 */
using UnityEngine;

[System.Serializable]
public class LevelScroller : MonoBehaviour {
	public GameObject scroll;
	public float max;
	public float min;
	public float yoff;
	public float xoff;
	public float seperationx;
	public float seperationy;
	public int count;
	public LevelManager manager;
	public int ammount;
	public Vector3 worldPos;
	public Vector3 pointercal;
	public Vector3 setpos;
	public bool allow;
	public Camera cam;
	public bool locker;
	public int colorstep;

	public virtual void Start () {
		colorstep = 1;
		cam = GameObject.Find("GUI Cam").camera;
		for(int i = 0; i < ammount; i = i + 1){
			GameObject clone;
			//instansiates a clone from the source at the location and rotation of the spawner itself
			clone = (GameObject)Instantiate(scroll, new Vector3(this.transform.position.x + xoff, this.transform.position.y + yoff,this.transform.position.z), transform.rotation);
			LevelEntity cloner = (LevelEntity) clone.GetComponent("LevelEntity");
			cloner.level = i + 1;
			cloner.colorer = colorstep;
			colorstep = colorstep + 1;
			if(colorstep > 4){
				colorstep = 1;
			}
			clone.transform.name = "Tab " + (i+1);
			//the spawner becomes a 'parent' of the clone, so the tabs scroll with it
			clone.transform.parent = transform;
			// With xoff 0 and seperationx 2, tabs 1 to 3 get x offsets 0, 2 and 4; after the
			// third, yoff drops by seperationy and xoff returns to 0, so later rows start at 0
			// whatever xoff began as.
			xoff = xoff + seperationx;
			count = count + 1;
			if(count == 3){
				yoff = yoff - seperationy;
				xoff = 0;
				count = 0;
			}
		}
	}
	
	public virtual void FixedUpdate () {
		Vector3 pos;
		if(transform.position.y > max){
			pos = transform.position;
			pos.y = max;
			transform.position = pos;
		}
		if(transform.position.y < min){
			pos = transform.position;
			pos.y = min;
			transform.position = pos;
		}
		
		
		if(Input.touchCount > 0 ){
			worldPos = cam.ScreenToWorldPoint(Input.GetTouch(0).position);
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				pointercal = worldPos;
				setpos = transform.position;
				allow = true;
			}
			if(allow){
				pos = transform.position;
				// If setpos.y is 5, the touch began at y 1 and is now at y 3, the grid moves to y
				// 7 before clamping.
				pos.y = setpos.y + (worldPos.y - pointercal.y);
				transform.position = pos;
				if(transform.position.y > max){
					pos = transform.position;
					pos.y = max;
					transform.position = pos;
				}
				if(transform.position.y < min){
					pos = transform.position;
					pos.y = min;
					transform.position = pos;
				}
				if(Vector3.Distance(pointercal, worldPos) > 10 ){
					locker = true;
				}
			}
			// Lifting the finger ends the drag and clears locker, so the next touch starts
			// unlocked.
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				allow = false;
				locker = false;
			}
		} else {
			allow = false;
		}
		
	}
}
