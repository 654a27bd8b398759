/*
 * Holds a zoom value that other scripts reach through myScript.
 */
using UnityEngine;

public class ZoomScript : MonoBehaviour
{
	public static ZoomScript myScript;
	public float ZoomValue;

	void Awake()
	{
		myScript = this;
	}
}
