/*
 * On Start, places the object midway between two targets and turns it to face the first.
 */
using UnityEngine;

[System.Serializable]

public class LineSpawn
	: MonoBehaviour
{
	public	Transform	target1;
	public	Transform	target2;

	public	void	Start()
	{
		transform.position	=	(target1.position	+
			target2.position)	/	2;
		transform.LookAt(target1.position);
	}
}
