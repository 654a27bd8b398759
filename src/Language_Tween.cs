/*
 * Slides the language screen in and out. Language_In records the Language page in MenuManager,
 * moves the title to x -380 and the back button to -427, and moves Btn_Mg and Flags to 0.
 * Language_Out sends them all to a caller-given x.
 */
using UnityEngine;

public class Language_Tween : MonoBehaviour {

	public static Language_Tween myScript;

	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_Mg;
	public GameObject Flags;

	void Awake()
	{
		myScript = this;
	}
	
	void Start()
	{}

	void Update () {
	
	}

	public void Language_In()
	{		
		// Language_Out leaves GameAtPage as Language, so the next state must be set elsewhere.
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Language;

		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",-380,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Flags.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void Language_Out(float Value)
	{
		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Flags.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		
		// The back button ends at -|Value| either way, for example -1500 for Value 1500.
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
