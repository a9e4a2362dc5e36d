/*
 * Holds the shared level state that buttons, displays and animated objects poll through a Manager
 * found by name. Start waits waittime seconds, then sets run. FixedUpdate derives percent from
 * count; once count reaches zero it sets end, records a turn through turnfix and, in arcade mode,
 * reloads the scene through arcadeload. In arcade mode the object survives scene loads as a single
 * instance and counts time down from maxtime plus the bonus addtime. When time reaches zero it
 * hands off to ArcadeEnd, which saves the score.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Manager
	: MonoBehaviour
{
	public	int	level;
	public	bool	complete;
	public	bool	end	=	false;
	public	int	count;
	public	bool	run	=	false;
	public	bool	timer	=	false;
	public	int	nextlevel;
	public	float	waittime	=	2.0F;
	public	float	distance;
	public	float	timepass;
	public	float	distpass;
	public	int	points;
	public	float	percent;
	public	float	percentconstant;
	public	bool	pause;
	public	bool	arcade;
	public	float	maxtime;
	public	float	caltime;
	public	float	time;
	public	float	addtime	=	0;
	public	float	addcalc;
	public	bool	allowreload	=	false;
	public	int	score	=	0;
	public	int	turns	=	0;
	public	int	turngoal;
	public	Vector2	savetouch;
	public	bool	turnlock	=	false;
	public	int	allowsound;

	public	void	Awake()
	{
		allowsound	=	PlayerPrefs.GetInt("Sound");
		CenterAlign	align	=	GameObject.Find(
			"Center").GetComponent(
			"CenterAlign")	as	CenterAlign;
		align.enabled	=	true;
		turnlock	=	false;
		turns	=	0;
		if	(arcade)
		{
			allowreload	=	true;
			UnityEngine.Object.DontDestroyOnLoad(
				gameObject);
			caltime	=	Time.time;
			// A Manager loaded with a reloaded arcade scene finds the persisting one here and
			// destroys itself, so the persisting one keeps its score and clock.
			if	(UnityEngine.Object.FindObjectsOfType(
				typeof(Manager)).Length	>	1)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public	IEnumerator	Start()
	{
		if	(count	>	0)
		{
			// This is integer division: a count of 3 gives 33, and any count above 100 gives 0.
			percentconstant	=	100	/	count;
		}
		complete	=	false;
		yield	return	new	WaitForSeconds(waittime);
		run	=	true;
	}

	public	void	FixedUpdate()
	{
		if	(arcade)
		{
			time	=	maxtime	-	(Time.time	-	caltime)	+
				addtime;
			if	(Application.loadedLevelName	==
				"Menu")
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if	(Application.loadedLevelName	!=
				"Arcade"	&&	arcade)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			// This stays true on every step after time runs out; ArcadeEnd starts only on the first.
			if	(time	<=	0)
			{
				time	=	0;
				if	(!complete)
				{
					StartCoroutine(ArcadeEnd());
				}
				complete	=	true;
				end	=	true;
			}
		}
		if	(count	>	0)
		{
			percent	=	(100	/	count)	-	percentconstant;
		}
		else
		{
			percent	=	100;
		}
		if	(count	==	0)
		{
			pause	=	false;
			end	=	true;
			if	(!turnlock)
			{
				turnfix();
			}
			if	(arcade	&&	allowreload)
			{
				allowreload	=	false;
				StartCoroutine(arcadeload());
			}
		}
	}

	public	IEnumerator	timeend()
	{
		if	(!arcade)
		{
			yield	return	new	WaitForSeconds(2);
			complete	=	true;
			yield	return	new	WaitForSeconds(1);
			Application.LoadLevel(nextlevel);
		}
	}

	public	IEnumerator	arcadeload()
	{
		// Each arcade round adds 10 to 99 points, since integer Random.Range excludes its upper
		// bound.
		score	=	score	+	Random.Range(10,	100);
		yield	return	new	WaitForSeconds(.75F);
		complete	=	false;
		end	=	false;
		count	=	1;
		run	=	false;
		addtime	=	addtime	+	3;
		Application.LoadLevel(Application.loadedLevel);
		allowreload	=	true;
		turnlock	=	false;
		if	(count	>	0)
		{
			percentconstant	=	100	/	count;
		}
		complete	=	false;
		yield	return	new	WaitForSeconds(waittime);
		run	=	true;
	}

	public	void	turnfix()
	{
		turnlock	=	true;
		// A turn is counted only if a touch is active during this step, and turnlock limits this
		// to one call per round.
		if	(Input.touchCount	>	0)
		{
			turns	=	turns	+	1;
		}
	}

	public	IEnumerator	ArcadeEnd()
	{
		yield	return	new	WaitForSeconds(.75F);
		PlayerPrefs.SetInt("LastScore",	score);
		transform.name	=	"(/ºoº/) |__|";
		Application.LoadLevel("ArcadeEND");
	}
}
