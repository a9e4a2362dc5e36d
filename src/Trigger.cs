/*
 * Watches for the main camera coming within radius of this point and reports it to target. While
 * the level runs unpaused, entering the radius starts Call. Call waits 0.75 seconds; if the camera
 * is still inside, it broadcasts the message named by id and plays the snap sound when
 * manager.allowsound is 1. After another 0.25 seconds it lowers manager.count by one. If the
 * camera has left during the wait, first is cleared so the check can fire again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Trigger : MonoBehaviour
{
    public Transform source;
    public GameObject target;
    public float radius;
    public float distance;
    public string id;
    public Manager manager;
    public bool first;
    public bool second;
    public Transform center;
    public Transform calibrate;
    public float caloffset;
    public bool mid;
    public float timer;
    public float timercal;
    public bool both;
    public AudioClip snapsound;
    public bool depthlock;
    
	public virtual void Awake()
	{
		depthlock = false;
		gameObject.AddComponent(typeof(AudioSource));
		audio.volume = 0.5f;
		snapsound = (AudioClip)Resources.Load("snap", typeof(AudioClip));
	}
	
	public virtual void Start()
	{
		timercal = Time.time;
		source = GameObject.Find("Main Camera").transform;
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		calibrate = transform;
		first = false;
	}
	
	public virtual void FixedUpdate()
	{
		if (Vector3.Distance(transform.position, source.position) < radius && !first && manager.run && !manager.pause)
		{
			StartCoroutine(Call());
		}
		// Inside a band 0.5 wider than radius, on is broadcast once when the camera enters and off
		// once when it leaves; depthlock keeps either from repeating every step.
		if (Vector3.Distance(transform.position, source.position) < radius + 0.5f && !manager.end)
		{
			if (!(depthlock))
			{
				mid = true;
				target.BroadcastMessage("on");
				depthlock = true;
			}
		}
		else
		{
			if (depthlock)
			{
				mid = false;
				target.BroadcastMessage("off");
				depthlock = false;
			}
		}
		if (!(first))
		{
			transform.LookAt(center);
		}
	}
	
	public virtual IEnumerator Call()
	{
		first = true;
		yield return new WaitForSeconds(0.75f);
		if (Vector3.Distance(transform.position, source.position) < radius)
		{
			target.BroadcastMessage(id);
			if ((manager.allowsound == 1))
			{
				audio.PlayOneShot(snapsound);
			}
			yield return new WaitForSeconds(0.25f);
			manager.count = manager.count - 1;
		}
		else
		{
			first = false;
		}
	}
}
