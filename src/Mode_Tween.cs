/*
 * Slides the mode screen's two buttons along local x with iTween (0.5 s, cubic ease-out); Mode_In
 * also marks the mode page as the menu's current page.
 */
using UnityEngine;

public class Mode_Tween : MonoBehaviour {

	public static Mode_Tween myScript;

	public GameObject Btn_Back;
	public GameObject Btn_Mg;

	void Awake()
	{
		myScript = this;
	}

	public void Mode_In()
	{
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Mode;

		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void Mode_Out(float Value)
	{
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Btn_Mg goes to Value, and Btn_Back goes to minus its size: 800 sends them to 800 and
		// -800, while -800 sends both to -800.
		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
	}
}
