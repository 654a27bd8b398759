/*
 * Does nothing but put itself in myScript on Awake, so other scripts can find it.
 */
using UnityEngine;

public class TakePlayasChild : MonoBehaviour
{
	public static TakePlayasChild myScript;

	void Awake()
	{
		myScript = this;
	}
}
