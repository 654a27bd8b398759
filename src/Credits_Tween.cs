/*
 * Animates the Credits screen. Credits_In records the Credits page in MenuManager and slides the
 * title, back button and Btn_Mg to their on-screen local x in 0.5 s. Credits_Out slides them to a
 * caller-given x.
 */
using UnityEngine;

public class Credits_Tween : MonoBehaviour {

	public static Credits_Tween myScript;

	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_Mg;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void Credits_In()
	{		
		// Credits_Out does not change GameAtPage, so it stays Credits until other code sets it.
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Credits;

		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",-380,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void Credits_Out(float Value)
	{
		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		
		// The back button always lands at -|Value|, so 1500 and -1500 both give -1500; the title
		// and Btn_Mg follow Value's sign.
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
