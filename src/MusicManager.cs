/*
 * Plays two clips in a repeating cycle on the attached AudioSource and keeps playing across scene
 * loads. FixedUpdate starts Player whenever allow is true, and Player clears allow at once so only
 * one sequence runs. Each clip plays at half volume, the volume halves every half second near its
 * end, and allow is set again once the second clip fades out.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class MusicManager
	: MonoBehaviour
{
	public	AudioClip	song1;
	public	AudioClip	song2;
	public	bool	allow;

	public	void	Start()
	{
		allow	=	true;
		UnityEngine.Object.DontDestroyOnLoad(
			gameObject);
		print(song1.length);
	}

	public	void	FixedUpdate()
	{
		if	(allow)
		{
			StartCoroutine(Player());
		}
	}

	public	IEnumerator	Player()
	{
		allow	=	false;
		audio.volume	=	.5f;
		audio.PlayOneShot(song1);
		// Waits until the 1.75 s of steps before the clip ends; a shorter clip gives a negative wait.
		yield	return	new	WaitForSeconds(song1.length	-	1.75f);
		audio.volume	=	.25f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	.125f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	.0625f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	0;
		yield	return	new	WaitForSeconds(.25f);
		audio.volume	=	.5f;
		audio.PlayOneShot(song2);
		yield	return	new	WaitForSeconds(song2.length	-	1.5f);
		audio.volume	=	.25f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	.125f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	.0625f;
		yield	return	new	WaitForSeconds(.5f);
		audio.volume	=	0;
		allow	=	true;
	}
}
