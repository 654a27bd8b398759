/*
 * Slides the missions pages of camps 1 to 3, and the mission lists on them, in and out with
 * iTween, and records the page now shown in MenuManager's GameAtPage. MissionsPage_In and
 * SwitchMissions store the camp in Count_Camp. The later out, back and state calls take no camp
 * and use that stored value to pick the page. Pages come in to x 0 and leave to -1500 or 1500,
 * mostly over 0.5 s.
 */
using UnityEngine;

public class Missions_Tween : MonoBehaviour {

	public static Missions_Tween myScript;

	public GameObject Btn_Back;
	public GameObject Btn_Mg;

	// One per camp, camps 1 to 3.
	public GameObject[] MissionsPages;
	/// <summary>
	/// Like MissionsPages, each list array holds one entry per camp at index Camp - 1.
	/// </summary>
	public GameObject[] SniperMissions;
	public GameObject[] AssaultMissions;
	public GameObject[] StoryMissions;
	public GameObject[] BaseMissions;

	// Set when a list leaves for the packs page, so it goes out to the left.
	public bool Is_LevelsBtn;

	public int Count_Camp;

	void Awake()
	{
		myScript = this;
	}

	public void MissionsPage_In(int Camp)
	{
		// Kept for MissionsPage_Out, SwitchBaseBack and CheckState, which take no camp of their
		// own.
		Count_Camp = Camp;
		CheckState();

		// The back button's shown place is x -427; the middle button's is 0.
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(MissionsPages[Camp - 1].gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void MissionsPage_Out(float Value)
	{
		if(Value < 0)
		{
			// The back button always ends on the left: -1500 stays -1500 and 1500 becomes -1500.
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}

		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// The page moved is the one for the stored camp, not one passed in.
		iTween.MoveTo(MissionsPages[Count_Camp - 1].gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void SwitchSniperMissions(int Camp)
	{
		SwitchMissions(SniperMissions, Camp);
		// Camp 1 gives SniperMissionsC1 itself; camp 3 gives the state two values after it.
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.SniperMissionsC1 + (Camp - 1);
	}

	public void SwitchAssaultMissions(int Camp)
	{
		SwitchMissions(AssaultMissions, Camp);
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.AssaultMissionsC1 + (Camp - 1);
	}

	public void SwitchStoryMissions(int Camp)
	{
		SwitchMissions(StoryMissions, Camp);
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.StoryMissionsC1 + (Camp - 1);
	}

	public void SwitchBaseMissions(int Camp)
	{
		SwitchMissions(BaseMissions, Camp);
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.BaseC1 + (Camp - 1);
	}

	public void SwitchSniperMissions_Out(int Camp)
	{
		// These four out calls differ only in the list array they pass.
		SwitchMissions_Out(SniperMissions, Camp);
	}

	public void SwitchAssultMissions_Out(int Camp)
	{
		SwitchMissions_Out(AssaultMissions, Camp);
	}

	public void SwitchStoryMissions_Out(int Camp)
	{
		SwitchMissions_Out(StoryMissions, Camp);
	}

	public void SwitchBaseMissions_Out(int Camp)
	{
		SwitchMissions_Out(BaseMissions, Camp);
	}

	// The camp's missions page leaves to the left and the chosen list comes in.
	void SwitchMissions(GameObject[] Missions, int Camp)
	{
		Count_Camp = Camp;

		// The camp page goes off to the left at -1500 as the chosen list comes in to 0.
		iTween.MoveTo(MissionsPages[Camp - 1].gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Missions[Camp - 1].gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	// Toward the packs page the list and buttons leave to the left; back to the missions page
	// (which the caller slides in) the list leaves to the right.
	void SwitchMissions_Out(GameObject[] Missions, int Camp)
	{
		// Only the flag decides the direction; Camp still picks which list moves.
		if(Is_LevelsBtn)
		{
			iTween.MoveTo(Missions[Camp - 1].gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Missions[Camp - 1].gameObject, iTween.Hash("x",1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
	}

	public void CheckState()
	{
		// Camp 2 gives MissionsC1 + 1; Count_Camp must already be set, as MissionsPage_In does
		// before calling this.
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.MissionsC1 + (Count_Camp - 1);
	}

	public void SwitchBaseBack(int Value)
	{
		iTween.MoveTo(MissionsPages[Count_Camp - 1].gameObject, iTween.Hash("x",Value,"time",0.25f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Only 0 brings the buttons back; any other value sends them off to -1500 while the page
		// moves to Value in 0.25 s.
		if(Value == 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
	}
}
