/*
 * Runs the currency packs screen and the trip back from it. Packs_In slides the title, three tab
 * buttons and mask in, then CheckPage reads MenuManager's current page, slides that page out and
 * stores a code for it in OutCount. Panels_MoveIn scrolls MainPanel vertically to a tab and,
 * through CheckState, sets the current page to the matching pack page, while CheckPackNames
 * recolours the tab labels, titles the screen and shows one video button. Packs_Out slides
 * everything away and uses OutCount to call the In method of the page that was left.
 */
using UnityEngine;
using UnityEngine.UI;

public class Packs_Tween : MonoBehaviour {

	/// <summary>
	/// Set in Awake; PopUp_Tween.GotoStore reaches the packs through this instance.
	/// </summary>
	public static Packs_Tween myScript;

	public GameObject Text_Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_Cash;
	public GameObject Btn_Gold;
	public GameObject Btn_Rubies;
	public GameObject AlphaMask;

	public GameObject[] Panels_Cash;
	public GameObject[] Panels_Gold;
	public GameObject[] Panels_Rubies;
	public GameObject MainPanel;

	/// <summary>
	/// Code of the page to return to, 1 to 27, written by CheckPage and read by Packs_Out. Because
	/// it is public, PopUp_Tween.GotoStore can also set it directly.
	/// </summary>
	public int OutCount;

	/// <summary>
	/// CheckPackNames indexes these as 0 cash, 1 gold and 2 rubies, so the array needs at least
	/// three entries.
	/// </summary>
	public GameObject[] Btn_Videos;

	/// <summary>
	/// Last value given to Panels_MoveIn; CheckState only recognises 16, 515 and 1015.
	/// </summary>
	private int Count;

	/// <summary>
	/// Needs at least three entries to match the loop in CheckPackNames.
	/// </summary>
	public Text[] PackNames;

	public Text Text_Any;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
	
	}

	void Update () {
	
	}
	
	/// <summary>
	/// The title and video button start on the rubies tab, index 2. CheckPage must stay last,
	/// because it reads the page that is still current and slides it out; this method does not
	/// change GameAtPage itself.
	/// </summary>
	public void Packs_In () {
		Text_Ttl.GetComponent<Text>().text = "Rubies";
		Btn_Videos[2].gameObject.SetActive(true);
		iTween.MoveTo(Text_Ttl.gameObject,iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-427f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		// Tab buttons sit at 231, 0 and -231, so cash and rubies are on opposite sides of gold.
		iTween.MoveTo( Btn_Cash.gameObject, iTween.Hash("x",231f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Gold.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Rubies.gameObject, iTween.Hash("x",-231f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));

		iTween.MoveTo(AlphaMask.gameObject,iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));



		CheckPage();
	}


	/// <summary>
	/// The title, tabs and mask leave to x 1500 while Btn_Back leaves to -1500. All three video
	/// buttons are hidden before the previous page is restored.
	/// </summary>
	public void Packs_Out () {
		iTween.MoveTo(Text_Ttl.gameObject,iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo( Btn_Cash.gameObject, iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Gold.gameObject, iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Rubies.gameObject, iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(AlphaMask.gameObject,iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));

		Btn_Videos[0].gameObject.SetActive(false);
		Btn_Videos[1].gameObject.SetActive(false);
		Btn_Videos[2].gameObject.SetActive(false);
		// Each code undoes one CheckPage branch. Plain pages call their In method, numbered
		// mission chapters clear Is_LevelsBtn and reopen chapter 1, 2 or 3, and upgrade pages set
		// the page state and rebuild the selected gun. A code of 0 or above 27 restores nothing.
		if(OutCount == 1)
		{

			Menu_Tween.myScript.Menu_In();
			
		}
		else if(OutCount ==2)
		{
			Mode_Tween.myScript.Mode_In();
		}
		else if(OutCount ==3)
		{
			Store_Tween.myScript.Store_In();
			
		}
		else if(OutCount ==4)
		{
			Options_Tween.myScript.Options_In();
		}
		else if(OutCount ==5)
		{
			Language_Tween.myScript.Language_In();
		}
		else if(OutCount ==6)
		{
			Audio_Tween.myScript.Audio_In();
			
			
		}
		else if(OutCount ==7)
		{
			Help_Tween.myScript.Help_In();
		}
		else if(OutCount ==8)
		{
			About_Tween.myScript.About_In();
		}
		else if(OutCount ==9)
		{
			Credits_Tween.myScript.Credits_In();
		}
		else if(OutCount ==10)
		{
			GunShop_Tween.myScript.GunShop_In();
		}
		else if(OutCount ==11)
		{
			
			BaseM_Tween.myScript.CheckState();
			BaseM_Tween.myScript.SwitchBaseBack(0);

			
			
		}
		else if(OutCount ==12)
		{
			// SwitchBaseBack(0) reverses the SwitchBaseBack(-1500) call that CheckPage makes for
			// the MissionsC1 to C3 pages.
			Missions_Tween.myScript.CheckState();
			Missions_Tween.myScript.SwitchBaseBack(0);
			
			
		}else if(OutCount ==13)
		{
			
			
			// Is_LevelsBtn is set true when the page is left and false here on return. The
			// argument is the chapter, 1 to 3.
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchSniperMissions(1);
			
			
			
		}
		else if(OutCount ==14)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchSniperMissions(2);
			
		}
		else if(OutCount ==15)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchSniperMissions(3);
			
		}
		
		else if(OutCount ==16)
		{

            // GameAtPage may still hold a packs state at this point, so it is set back before the
            // gun list returns. Count_Gun reselects the gun that was showing before.
            MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.SniperUpgrade;
            SniperUpgrades.myScript.Switch_GunBtn(SniperUpgrades.myScript.Count_Gun);
            SniperUpgrades.myScript.SwitchGunIn();
            
            print("This is :" + OutCount);
			
		}
		else if(OutCount ==17)
		{
            MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.AssaultUpgrade;
            AssaultUpgrade.myScript.Switch_GunBtn(AssaultUpgrade.myScript.Count_Gun);
            AssaultUpgrade.myScript.SwitchGunIn();
            
            print("This is :" + OutCount);
			
		}
		else if(OutCount ==18)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchAssaultMissions(1);
			
		}
		else if(OutCount ==19)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchAssaultMissions(2);
		}
		else if(OutCount ==20)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchAssaultMissions(3);
		}
		else if(OutCount ==21)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchStoryMissions(1);
		}
		else if(OutCount ==22)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchStoryMissions(2);
		}
		else if(OutCount ==23)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchStoryMissions(3);
		}
		else if(OutCount ==24)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchBaseMissions(1);
		}
		else if(OutCount ==25)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchBaseMissions(2);
		}
		else if(OutCount ==26)
		{
			Missions_Tween.myScript.Is_LevelsBtn = false;
			Missions_Tween.myScript.SwitchBaseMissions(3);
		}
		else if(OutCount ==27)
		{
			EventM_Tween.myScript.EventsPage_In();
		}
		
	 } 
    public void CheckPage() 
	{
		// Branch order matches the OutCount codes. A page with no branch here, such as a packs
		// page itself, leaves OutCount unchanged and slides nothing out, so Packs_Out then returns
		// to the earlier recorded page.
		if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Menu)
		{
			OutCount = 1;
			// Menu_Out takes no x, unlike most pages here, which pass -1500.
			Menu_Tween.myScript.Menu_Out();
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Mode)
		{
			OutCount = 2;
			Mode_Tween.myScript.Mode_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Store)
		{
			OutCount = 3;
			Store_Tween.myScript.Store_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Options)
		{
			OutCount = 4;
			Options_Tween.myScript.Options_Out(-1500f);
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Language)
		{
			OutCount = 5;
			Language_Tween.myScript.Language_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Audio)
		{
			OutCount = 6;
			Audio_Tween.myScript.Audio_Out(-1500f);
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.HelpPage)
		{
			OutCount = 7;
			Help_Tween.myScript.Help_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.About)
		{
			OutCount = 8;
			About_Tween.myScript.About_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Credits)
		{
			OutCount = 9;
			Credits_Tween.myScript.Credits_Out(-1500f);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.GunShop)
		{
			OutCount = 10;
			GunShop_Tween.myScript.GunShop_Out(-1500f);
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.MissionsC1 || MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.MissionsC2 ||MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.MissionsC3)
		{
			// All three mission chapter pages share code 12.
			OutCount = 12;
			Missions_Tween.myScript.SwitchBaseBack(-1500);
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.SniperMissionsC1 )
		{
			
			OutCount = 13;
			
			// Stays true while the packs screen is open; Packs_Out clears it on return.
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchSniperMissions_Out(1);
			
			
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.SniperMissionsC2 )
		{
			OutCount = 14;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchSniperMissions_Out(2);
			
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.SniperMissionsC3 )
		{
			OutCount = 15;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchSniperMissions_Out(3);
		}
		
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.SniperUpgrade)
		{
			OutCount = 16;
			SniperUpgrades.myScript.SwitchGunOut(-1500);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.AssaultUpgrade)
		{
			OutCount = 17;
			print("Thi is Assault Upgrade");
			AssaultUpgrade.myScript.SwitchGunOut(-1500);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.AssaultMissionsC1)
		{
			OutCount = 18;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchAssultMissions_Out(1);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.AssaultMissionsC2)
		{
			OutCount = 19;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchAssultMissions_Out(2);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.AssaultMissionsC3)
		{
			OutCount = 20;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchAssultMissions_Out(3);
		}
		
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.StoryMissionsC1)
		{
			OutCount = 21;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchStoryMissions_Out(1);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.StoryMissionsC2)
		{
			OutCount = 22;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchStoryMissions_Out(2);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.StoryMissionsC3)
		{
			OutCount = 23;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchStoryMissions_Out(3);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.BaseC1)
		{
			OutCount = 24;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchBaseMissions_Out(1);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.BaseC2)
		{
			OutCount = 25;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchBaseMissions_Out(2);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.BaseC3)
		{
			OutCount = 26;
			Missions_Tween.myScript.Is_LevelsBtn = true;
			Missions_Tween.myScript.SwitchBaseMissions_Out(3);
		}
		else if(MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.Events)
		{
			OutCount = 27;
			EventM_Tween.myScript.EventsPage_Out(-1500);
		}

	}

	public void Panels_MoveIn(int value)
	{
		// value is both MainPanel's target local y and the tab code. For example,
		// Panels_MoveIn(1015) scrolls to y 1015 and marks RubiesPacks. Count must be stored before
		// CheckState runs, because CheckState reads it.
		Count = value;
		CheckState();
		iTween.MoveTo(MainPanel.gameObject,iTween.Hash("y",value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));

	}
	public void CheckState()
	{
		// Any other Count leaves GameAtPage unchanged.
		if(Count == 16)
		{
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.CashPacks;
		}
		else if(Count == 515)
		{
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.GoldPacks;
		}
		else if(Count == 1015)
		{
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.RubiesPacks;
		}
	}

	/// <summary>
	/// Count here is the parameter, which hides the field of the same name. For Count 1, the loop
	/// colours label 1 black and labels 0 and 2 white and hides Text_Any, then the screen is titled
	/// Gold and only video button 1 is shown. A value outside 0 to 2 leaves every label white and
	/// the title and video buttons unchanged.
	/// </summary>
	public void CheckPackNames(int Count)
	{
		for (int i = 0; i < 3; i++) {
			if(i ==Count)
			{
				PackNames[Count].color = Color.black;
			}else{
				PackNames[i].color = Color.white;
			}

			// Text_Any is shown only on the rubies tab; this check repeats on each pass with the
			// same result.
			if(Count == 2)
			{
				Text_Any.gameObject.SetActive(true);
			}else{
				Text_Any.gameObject.SetActive(false);
			}
		}

		if(Count == 0)
		{
			Text_Ttl.GetComponent<Text>().text = "Cash";
			Btn_Videos[0].gameObject.SetActive(true);
			Btn_Videos[1].gameObject.SetActive(false);
			Btn_Videos[2].gameObject.SetActive(false);
		}
		else if(Count == 1)
		{
			Text_Ttl.GetComponent<Text>().text = "Gold";
			Btn_Videos[0].gameObject.SetActive(false);
			Btn_Videos[1].gameObject.SetActive(true);
			Btn_Videos[2].gameObject.SetActive(false);
		}else if(Count == 2)
		{
			Text_Ttl.GetComponent<Text>().text = "Rubies";
			Btn_Videos[0].gameObject.SetActive(false);
			Btn_Videos[1].gameObject.SetActive(false);
			Btn_Videos[2].gameObject.SetActive(true);
		}
	}
}
