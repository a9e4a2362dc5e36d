/*
 * Shows the Manager's percent on the attached TextMesh, moving the displayed number toward it by
 * at most 4 each frame.
 */
using UnityEngine;

[System.Serializable]

public class PercentDisplay
	: MonoBehaviour
{
	public	Manager	manager;
	public	float	num;
	public	TextMesh	tm;

	public	void	Start()
	{
		manager	=	GameObject.Find("Manager").GetComponent(
			"Manager")	as	Manager;
		tm	=	gameObject.GetComponent(
			typeof(TextMesh))	as	TextMesh;
		tm.text	=	"100%";
	}

	public	void	Update()
	{
		num	=	Mathf.MoveTowards(num,	manager.percent,	4);
		tm.text	=	num	+	"%";
	}
}
