/*
 * Slides the Events page in and out. EventsPage_In sets the Events page in MenuManager and moves
 * the back button, Btn_Mg and EventsM to their on-screen local x. EventsPage_Out moves them to a
 * caller-given x.
 */
using UnityEngine;

public class EventM_Tween : MonoBehaviour {

	public static EventM_Tween myScript;

	public GameObject Btn_Back;
	public GameObject Btn_Mg;

	public GameObject EventsM;
	
	void Awake()
	{
		myScript = this;
	}

	void Start () {
	}
	
	void Update () {

	}

	public void EventsPage_In()
	{
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Events;

		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(EventsM.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void EventsPage_Out(float Value)
	{
		// The back button always ends at -|Value|, for example -1500 for Value 1500 or -1500;
		// Btn_Mg and EventsM follow Value's sign.
		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}

		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(EventsM.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}
}
