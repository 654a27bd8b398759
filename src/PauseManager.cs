/*
 * Puts itself in myScript on Awake, which gives other scripts its play-area canvas.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour
{
	public static PauseManager myScript;
	public GameObject Canvas_PlayArea;

	void Awake()
	{
		myScript = this;
	}
}
