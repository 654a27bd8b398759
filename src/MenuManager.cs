/*
 * Drives the main menu scene: it seeds default save values in PlayerPrefs, shows the player's
 * cash, gold and rubies with a count-up animation, sends the Escape key back up the page tree, and
 * turns a chosen mode, camp and level into shared selection state before the game scene loads.
 * Awake runs first, publishes the instance as myScript and fills in missing keys. Start then
 * refreshes the currency labels, clears the event and story flags and opens the page named by
 * MyGamePrefs.WhatToShow. The LoadLevel_* methods write Selected_Theme, Selected_ThemeNo,
 * Selected_Level and static MyGamePrefs fields, and Play must come after them, because it reads
 * Selected_Theme to name the scene the loading page will open.
 */
using Prime31;
using UnityEngine;
using UnityEngine.UI;


public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Names the page currently on screen. Update compares GameAtPage against these values to
    /// decide which page Escape closes and which one it brings back. Values with no branch in
    /// Update, such as Events, GunShop or the story mission pages, make Escape do nothing.
    /// </summary>
    public enum GameInMenuState
    {
        Menu,
        Options,
        Store,
        Language,
        Audio,
        HelpPage,
        About,
        Credits,
        GunShop,
        SnipersShop,
        AssaultsShop,
        CashPacks,
        GoldPacks,
        RubiesPacks,

        Mode,
        BaseC1,
        BaseC2,
        BaseC3,
        MissionsC1,
        MissionsC2,
        MissionsC3,
        SniperMissionsC1,
        SniperMissionsC2,
        SniperMissionsC3,
        AssaultMissionsC1,
        AssaultMissionsC2,
        AssaultMissionsC3,
        StoryMissionsC1,
        StoryMissionsC2,
        StoryMissionsC3,
        SniperUpgrade,
        AssaultUpgrade,
        Events,
        DailyBonus,
        ExitPage
    }
    /// <summary>
    /// Static handle to the instance, assigned in Awake so other scripts can reach it from their
    /// own Start; a second MenuManager in the scene would overwrite it.
    /// </summary>
    public static MenuManager myScript;
    public GameObject LoadingDummy;
    public string[] ThemeNames;
    public string LoadingPage;
    /// <summary>
    /// This class only reads this field: Update uses it to choose the back-navigation step for
    /// Escape.
    /// </summary>
    public GameInMenuState GameAtPage;
    /// <summary>
    /// Cached copies of the stored totals, refreshed from PlayerPrefs by Check_Values and used as
    /// the end values of the label tweens.
    /// </summary>
    public int Count_Gold, Count_Cash, Count_Rubies;
    /// <summary>
    /// Each label must hold an integer string before Check_Values runs, because int.Parse reads the
    /// shown number as the tween's starting point; non-numeric text makes int.Parse throw.
    /// </summary>
    public Text Text_Gold, Text_Cash, Text_Rubies;
    /// <summary>
    /// Label of the Play Games sign-in button, rewritten by CheckSignInDelay and then by
    /// CheckSignInText.
    /// </summary>
    public Text Text_GPlus;

    /// <summary>
    /// Is_NeedEscape gates all Escape handling in Update. Is_ExitPopUpShowing records whether the
    /// exit popup is open, so a second Escape on the main menu closes it instead of opening it
    /// again.
    /// </summary>
    public bool Is_ExitPopUpShowing, Is_NeedEscape;
    /// <summary>
    /// Each default is written only when its key is absent, so existing progress survives every
    /// relaunch. A fresh install starts with 100 cash, 20 gold, 5 rubies, every unlock counter at 1
    /// and both gun numbers at 1.
    /// </summary>
    void Awake()
    {
        // Assigned before anything else so myScript is ready when other components start.
        myScript = this;
        if (PlayerPrefs.HasKey(MyGamePrefs.Selected_Theme) == false) { PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "false"); }
        if (PlayerPrefs.HasKey(MyGamePrefs.Selected_ThemeNo) == false) { PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 0); }
        if (PlayerPrefs.HasKey(MyGamePrefs.Total_Cash) == false) { PlayerPrefs.SetInt(MyGamePrefs.Total_Cash, 100); }
        if (PlayerPrefs.HasKey(MyGamePrefs.Total_Gold) == false) { PlayerPrefs.SetInt(MyGamePrefs.Total_Gold, 20); }
        if (PlayerPrefs.HasKey(MyGamePrefs.Total_Rubies) == false) { PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies, 5); }
        if (PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Sniper) == false) { PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Sniper, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Assault) == false) { PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Assault, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Story) == false) { PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Story, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Base) == false) { PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Base, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Event) == false) { PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Event, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.Selected_GunNo) == false) { PlayerPrefs.SetInt(MyGamePrefs.Selected_GunNo, 1); }
        if (PlayerPrefs.HasKey(MyGamePrefs.SelectedAssault_GunNo) == false) { PlayerPrefs.SetInt(MyGamePrefs.SelectedAssault_GunNo, 1); }
    }
    void Start()
    {

        // Start runs after every Awake in the scene, so the defaults seeded there can already be
        // read when the totals load.
        Check_Values();
        // Both flags are static and outlive scene loads, so they are cleared each time the menu
        // opens. Otherwise a previous event run would keep the LoadLevel_* methods skipping their
        // unlock checks, and a previous story run would keep the story flag set.
        MyGamePrefs.Is_EventMission = false;
        MyGamePrefs.Is_StoryMission = false;
        // Reopens a specific page, for example when coming back to the menu from a level;
        // CheckForPage maps the codes.
        CheckForPage(MyGamePrefs.WhatToShow);
        // Ads and Play Games sign-in are touched only when an AdsManager instance exists, so the
        // menu also runs without one.
        if (AdsManager.myScript != null)
        {
            // Selected_Level is whatever the last LoadLevel_* call stored.
            AdsManager.myScript.MenuAd(PlayerPrefs.GetInt(MyGamePrefs.Selected_Level));
            AdsManager.ShowGPlusBtn();
            // Invoke finds methods by name, so FirstTimeAuthentication and CheckSignInDelay must
            // keep these exact names. Sign-in is attempted after 3 seconds and the button label is
            // first updated after 5.
            Invoke("FirstTimeAuthentication", 3f);
            Invoke("CheckSignInDelay", 5f);
        }
    }
    void FirstTimeAuthentication()
    {
        AdsManager.myScript.GP_Authentication();
    }
    void CheckSignInDelay()
    {
        // This first pass trusts the GameConfigs2015.CSignIn flag. Four seconds later
        // CheckSignInText reads the live state, so the label settles about 9 seconds after Start.
        if (GameConfigs2015.CSignIn )
        {
            Text_GPlus.text = "Sign Out";
        }
        else
        {
            Text_GPlus.text = "Sign In";
        }

        Invoke("CheckSignInText", 4);
    }
    /// <summary>
    /// Public and callable on its own; it asks Prime31's PlayGameServices for the current sign-in
    /// state instead of relying on the cached flag.
    /// </summary>
    public void CheckSignInText()
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Debug.Log("SIGNED IN");
            Text_GPlus.text = "Sign Out";
        }
        else
        {
            Debug.Log("SIGNED OUT");
            Text_GPlus.text = "Sign In";
        }
    }
    /// <summary>
    /// Every handled code first slides the main menu out. Codes 1 to 12 run through camps 1, 2 and
    /// 3 in groups of four: sniper missions, assault missions, story missions, then the mission
    /// list. Codes 13 to 15 open base pages 1 to 3, 16 opens mode selection and 17 opens the events
    /// page. Example: 6 is the second entry of the second group, so it opens assault missions of
    /// camp 2. Any other code, including 0, leaves the main menu showing.
    /// </summary>
    void CheckForPage(int PageCount)
    {
        switch (PageCount)
        {
            case 1:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchSniperMissions(1);
                break;
            case 2:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchAssaultMissions(1);
                break;
            case 3:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchStoryMissions(1);
                break;
            case 4:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.MissionsPage_In(1);
                break;
            case 5:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchSniperMissions(2);
                break;
            case 6:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchAssaultMissions(2);
                break;
            case 7:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchStoryMissions(2);
                break;
            case 8:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.MissionsPage_In(2);
                break;
            case 9:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchSniperMissions(3);
                break;
            case 10:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchAssaultMissions(3);
                break;
            case 11:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.SwitchStoryMissions(3);
                break;
            case 12:
                Menu_Tween.myScript.Menu_Out();
                Missions_Tween.myScript.MissionsPage_In(3);
                break;
            case 13:
                Menu_Tween.myScript.Menu_Out();
                BaseM_Tween.myScript.BasePage_In(1);
                break;
            case 14:
                Menu_Tween.myScript.Menu_Out();
                BaseM_Tween.myScript.BasePage_In(2);
                break;
            case 15:
                Menu_Tween.myScript.Menu_Out();
                BaseM_Tween.myScript.BasePage_In(3);
                break;

            case 16:
                Menu_Tween.myScript.Menu_Out();
                Mode_Tween.myScript.Mode_In();
                break;
            case 17:
                Menu_Tween.myScript.Menu_Out();
                EventM_Tween.myScript.EventsPage_In();
                break;
        }
    }
    /// <summary>
    /// Each Escape press moves one step up the page tree. Pages under Options return to Options;
    /// Options, Store and Mode return to the menu; base and mission lists return to Mode; sniper
    /// and assault mission lists return to the mission list of the same camp. Upgrade, pack and
    /// daily bonus pages only play their out tween.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Is_NeedEscape)
        {
            if (GameAtPage == GameInMenuState.Menu)
            {
                // On the main menu Escape toggles the exit confirmation popup instead of leaving
                // at once.
                if (Is_ExitPopUpShowing) { Is_ExitPopUpShowing = false; PopUp_Tween.myScript.PopUp_Out(0); }
                else { Is_ExitPopUpShowing = true; PopUp_Tween.myScript.PopUp_In(false, "Exit Game", "Are you sure you want to\nExit the Game", 1); }
            }
            else if (GameAtPage == GameInMenuState.Options)
            {
                Options_Tween.myScript.Options_Out(1500f);
                Menu_Tween.myScript.Menu_In();
            }
            else if (GameAtPage == GameInMenuState.Store)
            {
                Store_Tween.myScript.Store_Out(1500f);
                Menu_Tween.myScript.Menu_In();
            }
            else if (GameAtPage == GameInMenuState.Language)
            {
                Language_Tween.myScript.Language_Out(1500f);
                Options_Tween.myScript.Options_In();
            }
            else if (GameAtPage == GameInMenuState.Audio)
            {
                Audio_Tween.myScript.Audio_Out(1500f);
                Options_Tween.myScript.Options_In();
            }
            else if (GameAtPage == GameInMenuState.HelpPage)
            {
                Help_Tween.myScript.Help_Out(1500f);
                Options_Tween.myScript.Options_In();
            }
            else if (GameAtPage == GameInMenuState.About)
            {
                About_Tween.myScript.About_Out(1500f);
                Options_Tween.myScript.Options_In();
            }
            else if (GameAtPage == GameInMenuState.Credits)
            {
                Credits_Tween.myScript.Credits_Out(1500f);
                Options_Tween.myScript.Options_In();
            }
            else if (GameAtPage == GameInMenuState.Mode)
            {
                Mode_Tween.myScript.Mode_Out(1500f);
                Menu_Tween.myScript.Menu_In();
            }
            else if (GameAtPage == GameInMenuState.BaseC1 || GameAtPage == GameInMenuState.BaseC2 || GameAtPage == GameInMenuState.BaseC3)
            {
                // All three base camps, and below all three mission camps, return to mode
                // selection.
                BaseM_Tween.myScript.BasePage_Out(1500f);
                Mode_Tween.myScript.Mode_In();
            }
            else if (GameAtPage == GameInMenuState.MissionsC1 || GameAtPage == GameInMenuState.MissionsC2 || GameAtPage == GameInMenuState.MissionsC3)
            {
                Missions_Tween.myScript.MissionsPage_Out(1500);
                Mode_Tween.myScript.Mode_In();
            }
            else if (GameAtPage == GameInMenuState.SniperMissionsC1)
            {
                // The mission list of the same camp is brought back in before the sniper list
                // slides out.
                Missions_Tween.myScript.MissionsPage_In(1);
                Missions_Tween.myScript.SwitchSniperMissions_Out(1);
            }
            else if (GameAtPage == GameInMenuState.SniperMissionsC2)
            {
                Missions_Tween.myScript.MissionsPage_In(2);
                Missions_Tween.myScript.SwitchSniperMissions_Out(2);
            }
            else if (GameAtPage == GameInMenuState.SniperMissionsC3)
            {
                Missions_Tween.myScript.MissionsPage_In(3);
                Missions_Tween.myScript.SwitchSniperMissions_Out(3);
            }
            else if (GameAtPage == GameInMenuState.AssaultMissionsC1)
            {
                Missions_Tween.myScript.MissionsPage_In(1);
                Missions_Tween.myScript.SwitchAssultMissions_Out(1);
            }
            else if (GameAtPage == GameInMenuState.AssaultMissionsC2)
            {
                Missions_Tween.myScript.MissionsPage_In(2);
                Missions_Tween.myScript.SwitchAssultMissions_Out(2);
            }
            else if (GameAtPage == GameInMenuState.AssaultMissionsC3)
            {
                Missions_Tween.myScript.MissionsPage_In(3);
                Missions_Tween.myScript.SwitchAssultMissions_Out(3);
            }
            else if (GameAtPage == GameInMenuState.SniperUpgrade)
            {
                // Upgrade pages only slide out; no other page is brought in from here.
                SniperUpgrades.myScript.SniperPage_Out(1500f);
            }
            else if (GameAtPage == GameInMenuState.AssaultUpgrade)
            {
                AssaultUpgrade.myScript.AssaultPage_Out(1500f);
            }
            else if (GameAtPage == GameInMenuState.CashPacks || GameAtPage == GameInMenuState.GoldPacks || GameAtPage == GameInMenuState.RubiesPacks)
            {
                // All three pack pages share one out tween.
                Packs_Tween.myScript.Packs_Out();
            }
            else if (GameAtPage == GameInMenuState.DailyBonus)
            {
                DailyBonus_Tween.myScript.DailyBonus_Out();
            }
        }
    }
    /// <summary>
    /// Starts three independent one-second iTween value tweens, each running from the number
    /// currently shown on a label to the stored total. iTween sends every intermediate value to the
    /// method named by onupdate, so LoadValues_Cash, LoadValues_Gold and LoadValues_Rubies must
    /// stay public, keep these names and take an int. Example: a label showing 100 with 250 stored
    /// counts up to 250, and easeOutBack briefly passes the target before settling. Calling it
    /// again animates from whatever is shown to the latest stored totals.
    /// </summary>
    public void Check_Values()
    {
        Count_Cash = PlayerPrefs.GetInt(MyGamePrefs.Total_Cash);
        Count_Gold = PlayerPrefs.GetInt(MyGamePrefs.Total_Gold);
        Count_Rubies = PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies);
        iTween.ValueTo(gameObject, iTween.Hash("from", int.Parse(Text_Cash.text), "to", Count_Cash, "time", 1,
         "delay", 0, "easetype", iTween.EaseType.easeOutBack, "onupdate", "LoadValues_Cash",
         "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
        iTween.ValueTo(gameObject, iTween.Hash("from", int.Parse(Text_Gold.text), "to", Count_Gold, "time", 1,
         "delay", 0, "easetype", iTween.EaseType.easeOutBack, "onupdate", "LoadValues_Gold",
         "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
        iTween.ValueTo(gameObject, iTween.Hash("from", int.Parse(Text_Rubies.text), "to", Count_Rubies, "time", 1,
       "delay", 0, "easetype", iTween.EaseType.easeOutBack, "onupdate", "LoadValues_Rubies",
       "oncomplete", "OnTextFadeComplete", "oncompletetarget", gameObject));
    }
    public void LoadValuesTween()
    {

    }
    /// <summary>
    /// Receives each tweened value from iTween and writes it as plain decimal text, which keeps the
    /// label parseable for the next Check_Values call.
    /// </summary>
    public void LoadValues_Cash(int Value)
    {
        Text_Cash.text = "" + Value + "";
    }
    public void LoadValues_Gold(int Value)
    {
        Text_Gold.text = "" + Value + "";
    }
    public void LoadValues_Rubies(int Value)
    {
        Text_Rubies.text = "" + Value + "";
    }
    /// <summary>
    /// Shows the loading page, hands the theme name stored by the last LoadLevel_* call to
    /// LoadingManager.SceneName, and after one second loads the LoadingPage scene through
    /// LoadingStuff, so the loading page appears before the scene switch. If Play is called before
    /// any LoadLevel_*, it passes whatever theme string PlayerPrefs already holds.
    /// </summary>
    public void Play(int GunCount)
    {
        Loading_Tween.myScript.LoadingPage_In();
        LoadingManager.SceneName = "" + PlayerPrefs.GetString(MyGamePrefs.Selected_Theme) + "";
        Invoke("LoadingStuff", 1f);
    }
    /// <summary>
    /// Selects sniper camp 1, level LevelNo. During an event the unlock check is skipped; otherwise
    /// the level is selected only if UnlckLevels_Sniper is at least LevelNo. If neither holds
    /// nothing is written, and a later Play uses the previously stored theme.
    /// </summary>
    public void LoadLevel_CampSniper1(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            // This theme string is what Play later hands to LoadingManager.SceneName.
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Snow1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            // Selected_Level is also what Start passes to MenuAd on the next visit to the menu.
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);

            print("Here");
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper) >= LevelNo)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Snow1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);

            print("Here");
        }
    }
    /// <summary>
    /// Camp 2 numbers its levels from 1, but the unlock counter runs across camps, hence the +5
    /// offset: level 3 needs UnlckLevels_Sniper of at least 8.
    /// </summary>
    public void LoadLevel_CampSniper2(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 2;
            // Levels 4 and up use the second desert theme, and levels 1 to 3 use the first.
            if (LevelNo > 3)
            {
                PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Desert1_2");
            }
            else
            {
                PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Desert1_1");
            }
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper) >= LevelNo + 5)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 2;
            if (LevelNo > 3)
            {
                PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Desert1_2");
            }
            else
            {
                PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Desert1_1");
            }
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Camp 3 adds a +10 offset to the shared counter: level 1 needs UnlckLevels_Sniper of at least
    /// 11.
    /// </summary>
    public void LoadLevel_CampSniper3(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Prision1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper) >= LevelNo + 10)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 1;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Prision1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Same pattern as the sniper camps, but with gameplay number 2 and the UnlckLevels_Assault
    /// counter.
    /// </summary>
    public void LoadLevel_CampAssault1(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_SnowA1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault) >= LevelNo)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_SnowA1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +5: assault camp 2 level 2 needs UnlckLevels_Assault of at least 7.
    /// </summary>
    public void LoadLevel_CampAssault2(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_DesertA1_2");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault) >= LevelNo + 5)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_DesertA1_2");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +10 on UnlckLevels_Assault: camp 3 level 5 needs at least 15 outside an event.
    /// </summary>
    public void LoadLevel_CampAssault3(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionA1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault) >= LevelNo + 10)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 2;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionA1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Base levels use gameplay number 4 and the UnlckLevels_Base counter, with offsets of 0, +5
    /// and +10 for camps 1, 2 and 3.
    /// </summary>
    public void LoadLevel_Base1(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 4;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Base) >= LevelNo)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 4;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +5: base 2 level 5 needs UnlckLevels_Base of at least 10.
    /// </summary>
    public void LoadLevel_Base2(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 6;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_2");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Base) >= LevelNo + 5)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 6;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_2");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +10: base 3 level 3, which event 6 selects, would need 13 outside an event.
    /// </summary>
    public void LoadLevel_Base3(int LevelNo)
    {
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 5;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_3");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Base) >= LevelNo + 10)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 4;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 5;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_Base1_3");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Story levels use gameplay number 3 and the UnlckLevels_Story counter, with the same per-camp
    /// offsets.
    /// </summary>
    public void LoadLevel_CampStory1(int LevelNo)
    {
        // Set before the unlock check, so the flag stays true even when the level is locked and
        // nothing else is written; only Start clears it.
        MyGamePrefs.Is_StoryMission = true;
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_SnowStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story) >= LevelNo)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 1;
            MyGamePrefs.SpriteNo = 1;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_SnowStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 1);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +5: story camp 2 level 1 needs UnlckLevels_Story of at least 6.
    /// </summary>
    public void LoadLevel_CampStory2(int LevelNo)
    {
        MyGamePrefs.Is_StoryMission = true;
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story) >= LevelNo + 5)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 2;
            MyGamePrefs.SpriteNo = 2;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 2);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Offset +10: story camp 3 level 1 needs UnlckLevels_Story of at least 11.
    /// </summary>
    public void LoadLevel_CampStory3(int LevelNo)
    {
        MyGamePrefs.Is_StoryMission = true;
        if (MyGamePrefs.Is_EventMission)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
        else if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story) >= LevelNo + 10)
        {
            MyGamePrefs.Selected_ModeNo = 1;
            MyGamePrefs.Selected_GameplayNo = 3;
            MyGamePrefs.Selected_CampNo = 3;
            MyGamePrefs.SpriteNo = 3;
            PlayerPrefs.SetString(MyGamePrefs.Selected_Theme, "Theme_PrisionStory1_1");
            PlayerPrefs.SetInt(MyGamePrefs.Selected_ThemeNo, 3);
            PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, LevelNo);
        }
    }
    /// <summary>
    /// Event levels are gated by UnlckLevels_Event; a locked event only prints a log line and
    /// changes no selection.
    /// </summary>
    public void LoadLevel_Event(int LevelNo)
    {
        if (PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Event) >= LevelNo)
        {
            // AssignEventLevel sets mode 2 again after its inner LoadLevel_* call, because that
            // call resets the mode to 1.
            MyGamePrefs.Selected_ModeNo = 2;
            AssignEventLevel(LevelNo);
        }
        else
        {
            print("Here it is");
        }
    }
    /// <summary>
    /// Marks the run as an event first, so the LoadLevel_* method it calls skips its unlock check,
    /// then maps each event number from 1 to 10 onto a fixed camp and level. For example, event 3
    /// selects sniper camp 2 level 3 with the first desert theme. Numbers outside 1 to 10 still set
    /// Is_EventMission and SelectedEventNo but select no level.
    /// </summary>
    public void AssignEventLevel(int EventNo)
    {
        MyGamePrefs.Is_EventMission = true;
        MyGamePrefs.SelectedEventNo = EventNo;
        print("MyGamePrefs.Is_EventMission : " + MyGamePrefs.Is_EventMission);
        switch (EventNo)
        {
            case 1:
                LoadLevel_CampSniper1(2);
                // Mode 2 is restored after each call, because every LoadLevel_* method sets
                // Selected_ModeNo to 1.
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 2:
                LoadLevel_CampSniper1(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 3:
                LoadLevel_CampSniper2(3);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 4:
                LoadLevel_Base1(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 5:
                LoadLevel_Base2(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 6:
                LoadLevel_Base3(3);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 7:
                LoadLevel_CampAssault2(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 8:
                LoadLevel_CampAssault1(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 9:
                LoadLevel_CampAssault3(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
            case 10:
                LoadLevel_Base3(5);
                MyGamePrefs.Selected_ModeNo = 2;
                break;
        }
    }

    /// <summary>
    /// Invoked by name from Play after one second. It loads the scene named in LoadingPage, not the
    /// theme scene; the theme name travels on through LoadingManager.SceneName.
    /// </summary>
    public void LoadingStuff()
    {
        print("Level To Load :" + PlayerPrefs.GetString(MyGamePrefs.Selected_Theme) + "");
        Application.LoadLevel(LoadingPage);
    }
}
