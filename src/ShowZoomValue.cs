/*
 * Writes ZoomValue into this object's UI Text each frame; other scripts set the value through
 * myScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowZoomValue : MonoBehaviour
{
	public static ShowZoomValue myScript;
	public float ZoomValue;

	void Awake()
	{
		myScript = this;
	}

	void Update()
	{
		GetComponent<Text>().text = "" + ZoomValue;
	}
}
