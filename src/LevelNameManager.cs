/*
 * On Awake, tells the Manager the current scene index and, unless this is the last scene in the
 * build, sets its next level to the following index.
 */
using UnityEngine;

[System.Serializable]

public class LevelNameManager
	: MonoBehaviour
{
	public	Manager	manager;
	public	bool	keepname	=	false;

	public	void	Awake()
	{
		manager	=	GameObject.Find("Manager").GetComponent("Manager")
			as	Manager;
		manager.level	=	Application.loadedLevel;
		if	(Application.loadedLevel	!=
			Application.levelCount	-	1)
		{
			keepname	=	false;
		}
		else
		{
			keepname	=	true;
		}
		if	(!keepname)
		{
			manager.nextlevel	=	manager.level	+	1;
		}
	}
}
