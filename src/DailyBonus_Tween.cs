/*
 * Shows and hides the daily bonus popup. Start opens it when DailyBonusUIHandler reports a bonus.
 * DailyBonus_In dims the screen through AlphaTint's AlphaScript and slides Panel in from the
 * right; DailyBonus_Out fades the tint and slides Panel off left.
 */
using UnityEngine;

public class DailyBonus_Tween : MonoBehaviour {

	public static DailyBonus_Tween myScript;

	public GameObject AlphaTint;
	public GameObject Panel;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
		// Needs DailyBonusUIHandler.myScript assigned before this Start runs.
		if(DailyBonusUIHandler.myScript.Is_DialyBonusTrue)
		{
			DailyBonus_In();
		}
	}

	public void DailyBonus_In()
	{		
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.DailyBonus;

		AlphaTint.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaTint.GetComponent<AlphaScript>().AlphaValue = 0.7f;
		AlphaTint.gameObject.SetActive(true);
		AlphaTint.GetComponent<AlphaScript>().AlphFade();

		// Time 0 snaps Panel to x 1500, and the next move's 0.1 s delay lets that snap land first,
		// so the slide starts from the right each time.
		iTween.MoveTo(Panel.gameObject, iTween.Hash("x",1500,"time",0f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Panel.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0.1f, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void DailyBonus_Out()
	{
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Menu;
		AlphaTint.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaTint.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaTint.GetComponent<AlphaScript>().AlphFade();

		iTween.MoveTo(Panel.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}
}
