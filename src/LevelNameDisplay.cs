/*
 * Fills the attached TextMesh on Start. It shows the loaded scene's name, shifted 10 units left
 * when the device is neither an iPhone 5 nor Android, or, when number is set, the loaded scene
 * index minus five.
 */
using UnityEngine;

[System.Serializable]

public class LevelNameDisplay
	: MonoBehaviour
{
	public	Manager	manager;
	public	TextMesh	tm;
	public	bool	number	=	false;

	public	void	Start()
	{
		tm	=	gameObject.GetComponent(
			typeof(TextMesh))	as	TextMesh;
		if	(!number)
		{
			tm.text	=	Application.loadedLevelName;
			if	(iPhoneSettings.generation	!=
				iPhoneGeneration.iPhone5	&&
				Application.platform	!=
				RuntimePlatform.Android)
			{
				Vector3	p	=	transform.position;
				p.x	=
					transform.position.x	-	10;
				transform.position	=	p;
			}
		}
		else
		{
			tm.text	=	""	+	(
				Application.loadedLevel	-	5);
		}
	}
}
