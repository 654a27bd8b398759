/*
 * Holds the Is_AtSlider flag for other scripts, which reach it through myScript.
 */
using UnityEngine;

public class ZoomSlider : MonoBehaviour
{
	public static ZoomSlider myScript;
	public bool Is_AtSlider;

	void Awake()
	{
		myScript = this;
	}
}
