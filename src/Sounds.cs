/*
 * Plays one-shot clips through this object's AudioSource; callers reach it through myScript.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
	public static Sounds myScript;
	public AudioClip Music_LF;

	void Awake()
	{
		myScript = this;
	}

	public void PlaySound(AudioClip Clip)
	{
		GetComponent<AudioSource>().PlayOneShot(Clip);
	}
}
