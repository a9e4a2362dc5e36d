/*
 * Picks a Unity quality level index in Awake from the iOS device generation, with Android
 * overriding it, and logs the index before and after the change. Start then writes the chosen
 * index into the object's TextMesh.
 */
using System;
using UnityEngine;

[Serializable]
public class QualityAssurence : MonoBehaviour
{
    public TextMesh label;
    
	public virtual void Awake()
	{
		print(QualitySettings.GetQualityLevel());
		// The generation lists do not overlap, so at most one of these blocks applies, and a
		// generation in none of them keeps the current level. The Android check runs last, so on
		// that platform index 2 is set whatever came before.
		if ((iPhoneSettings.generation == iPhoneGeneration.iPhone5) || (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen))
		{
			QualitySettings.SetQualityLevel(6);
		}
		if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4S) || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
			|| (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen) || (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen))
		{
			QualitySettings.SetQualityLevel(5);
		}
		if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4) || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen)
			|| (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen))
		{
			QualitySettings.SetQualityLevel(2);
		}
		if ((iPhoneSettings.generation == iPhoneGeneration.iPhone3GS) || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch2Gen)
			|| (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen))
		{
			QualitySettings.SetQualityLevel(1);
		}
		if ((Application.platform == RuntimePlatform.Android))
		{
			QualitySettings.SetQualityLevel(2);
		}
		print(QualitySettings.GetQualityLevel());
	}
	
	/// <summary>
	/// Start runs after every Awake, so the label shows the index set above.
	/// </summary>
	public virtual void Start()
	{
		label = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		label.text = string.Empty + QualitySettings.GetQualityLevel();
	}
}
