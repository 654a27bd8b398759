/*
 * Drives the help screen. Start fills Text_Help with the fixed help text once. Help_In sets the
 * HelpPage state and slides the title, back button, Btn_Mg and ScrollView into place; Help_Out
 * slides them to a caller-given x. The back button always ends at -|Value|, while the other three
 * follow Value's sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help_Tween : MonoBehaviour {

	public static Help_Tween myScript;

	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_Mg;
	public GameObject ScrollView;
	public Text Text_Help;
	public GameObject Content;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
		// Built in code at startup, so this string replaces whatever the Text component held.
		// Sections are separated by a blank line, and each heading ends with a newline.
		Text_Help.text = "MODE :\nThe Game is split into three different Modes: Base, Mission, Events " +
		"\n\n" + "BASE MODE :\nBase mode have three different Campaigns. In order to unlock the Campaign you need to Complete Previous Campaign Missions " +
		"\n\n" + "MISSION MODE :\nMission Mode indeed have Sniper, Assault & Story based missions " +
		"\n\n" + "EVENTS :\nEvent mode is for You to Earn extra Rewards through a number of missions" +
		"\n\n" + "WEAPONS :\nThere are two different Weapon categories which have Sniper & Assault Rifles. Upgrading Weapons will allow you to Access more difficult levels" +
		"\n\n" + "DAILY REWARD :\nYou will be Presented a Reward for Daily Login" +
		"\n\n" + "IN APPS :\nYou are Provided with Six different Packs of Rubies to Purchase  from Shop, where as you are allowed to Upgrade Weapons using Gold & Cash Packs which are Interlinked to Rubies Packs" +
		"\n\n" + "CONTROLS :\nDrag your Finger to Aim the Enemy & Tap the Fire button to Fire your Weapon. Use the Sight Zoom to take an Accurate Shot";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Help_In()
	{		
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.HelpPage;

		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",-380,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(ScrollView.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Resets Content's local y to 0 while keeping x and z, so each opening starts at the same
		// scroll offset and not where the player left it.
		Content.transform.localPosition = new Vector3(Content.transform.localPosition.x,0,Content.transform.localPosition.z);
	}

	public void Help_Out(float Value)
	{
		iTween.MoveTo(Ttl.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(ScrollView.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Value 1500 and Value -1500 both send the back button to -1500.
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
