// Stand-in for the ads and Google Play sign-in plugin manager: shows no ads and never signs in; each call
// only logs.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager myScript;

	void Awake()
	{
		myScript = this;
	}

	public void MenuAd(int level)
	{
		Debug.Log("AdsManager: menu ad, level " + level);
	}

	public void IngameAd(int level)
	{
		Debug.Log("AdsManager: in-game ad, level " + level);
	}

	public void LevelFailAd(int level)
	{
		Debug.Log("AdsManager: level fail ad, level " + level);
	}

	public static void ShowGPlusBtn()
	{
		Debug.Log("AdsManager: show Google+ button");
	}

	public void GP_Authentication()
	{
		Debug.Log("AdsManager: sign-in not available, not signed in");
	}
}
