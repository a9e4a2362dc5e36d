/*
 * Shows manager.percent on a text label, easing the shown value toward it by at most 1.25 per
 * physics step and printing one decimal, for example 37.5%.
 */
using System;
using UnityEngine;

[Serializable]
public class PercentageDisplay : MonoBehaviour
{
    public Manager manager;
    public float percent;
    public TextMesh label;
    
	public virtual void Start()
	{
		manager = (Manager)GameObject.Find("Manager").GetComponent("Manager");
		label = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		// On devices that are neither that iOS generation nor Android, the label shifts 10 units
		// right.
		if ((iPhoneSettings.generation != iPhoneGeneration.iPhone5) && (Application.platform != RuntimePlatform.Android))
		{
			Vector3 position = transform.position;
			position.x = transform.position.x + 10;
			transform.position = position;
		}
	}
	
	public virtual void FixedUpdate()
	{
		percent = Mathf.MoveTowards(percent, manager.percent, 1.25f);
		label.text = string.Empty + percent.ToString("F1") + "%";
	}
}
