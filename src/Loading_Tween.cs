/*
 * Shares its single instance through myScript; LoadingPage_In only activates the loading page
 * object.
 */
using UnityEngine;

public class Loading_Tween : MonoBehaviour {

	public static Loading_Tween myScript;

	public GameObject LoadingPage;

	void Awake()
	{
		myScript = this;
	}

	public void LoadingPage_In()
	{
		LoadingPage.gameObject.SetActive(true);
	}
}
