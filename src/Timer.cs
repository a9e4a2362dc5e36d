/*
 * Copies manager.time every frame and shows it on the object's TextMesh with one decimal, so 12.34
 * appears as "Time: 12.3".
 */
using System;
using UnityEngine;

[Serializable]
public class Timer : MonoBehaviour
{
    public Manager manager;
    public float num;
    public TextMesh label;
    public float maxtime;
    public float caltime;
    public float time;
    public bool once;
    public float addtime;
    public float addcalc;
    public bool search;
    
	public virtual void Start()
	{
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		label = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
	}
	
	public virtual void Update()
	{
		time = manager.time;
		label.text = "Time: " + time.ToString("F1");
	}
}
