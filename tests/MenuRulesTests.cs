// The rules the menu's jobs rest on: level and event unlocks, the pages the menu returns to, Escape, the
// packs, the daily bonus, energy, achievements, language, camp locks and level bars.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MenuTestHelpers;
using Page = MenuManager.GameInMenuState;

/// <summary>
/// Tests the menu scene's rules by seeding saved preferences, loading the menu, driving it with
/// scripted commands passed to Run (method calls, waits and key presses), then checking saved
/// values and what the scene shows. Most tests keep one order: set PlayerPrefs before Load so the
/// scene reads them on start, wait so start-up logic runs, then act and assert. QuietMenu and
/// ProgressKeys are shared by several tests, and ProgressKeys is indexed by gameplay number minus
/// one. Each theory tests both sides of its threshold: one short, then exactly met.
/// </summary>
public class MenuRulesTests : GameTest
{
	/// <summary>
	/// The order maps gameplay numbers 1 to 4 (sniper, assault, story, base) to indexes 0 to 3, so
	/// the unlock and level-bar tests index it with gameplay - 1.
	/// </summary>
	static readonly string[] ProgressKeys = { MyGamePrefs.UnlckLevels_Sniper, MyGamePrefs.UnlckLevels_Assault, MyGamePrefs.UnlckLevels_Story, MyGamePrefs.UnlckLevels_Base };

	/// <summary>
	/// Loads the menu with the daily bonus marked as claimed today, so the bonus panel stays closed
	/// over the page under test (the bonus theory's 0-day row expects Page.Menu).
	/// </summary>
	static void QuietMenu()
	{
		// Must run before Load, because the menu decides on start whether to open the bonus panel.
		BonusCollected(0);
		Load("Menu");
		// The one-second wait lets start-up tweens and checks finish before a test acts.
		Run("wait 1");
	}

	// Level 4 needs progress 4 in camp 1, 9 in camp 2, 14 in camp 3; one less changes nothing.
	[Theory]
	[InlineData("LoadLevel_CampSniper1", 1, 1, "Theme_Snow1_1")]
	[InlineData("LoadLevel_CampSniper2", 1, 2, "Theme_Desert1_2")]
	[InlineData("LoadLevel_CampSniper3", 1, 3, "Theme_Prision1_1")]
	[InlineData("LoadLevel_CampAssault1", 2, 1, "Theme_SnowA1_1")]
	[InlineData("LoadLevel_CampAssault2", 2, 2, "Theme_DesertA1_2")]
	[InlineData("LoadLevel_CampAssault3", 2, 3, "Theme_PrisionA1_1")]
	[InlineData("LoadLevel_CampStory1", 3, 1, "Theme_SnowStory1_1")]
	[InlineData("LoadLevel_CampStory2", 3, 2, "Theme_PrisionStory1_1")]
	[InlineData("LoadLevel_CampStory3", 3, 3, "Theme_PrisionStory1_1")]
	[InlineData("LoadLevel_Base1", 4, 1, "Theme_Base1_1")]
	[InlineData("LoadLevel_Base2", 4, 2, "Theme_Base1_2")]
	[InlineData("LoadLevel_Base3", 4, 3, "Theme_Base1_3")]
	public void ALevelOpensAtProgressLevelPlusFiveForEachCampBeforeItAndRecordsTheChoice(string method, int gameplay, int camp, string theme)
	{
		Load("Menu");
		// Worked case: camp 3 needs 4 + 2 * 5 = 14, so the first call runs with progress 13 and
		// must be refused.
		int needed = 4 + (camp - 1) * 5;
		PlayerPrefs.SetInt(ProgressKeys[gameplay - 1], needed - 1);
		Run("MenuManager." + method + " 4");
		// A refused call must leave the selection as read here: theme "false", level 0 and camp 0.
		Assert.Equal(("false", 0, 0), (PlayerPrefs.GetString(MyGamePrefs.Selected_Theme), Stored(MyGamePrefs.Selected_Level), MyGamePrefs.Selected_CampNo));

		PlayerPrefs.SetInt(ProgressKeys[gameplay - 1], needed);
		Run("MenuManager." + method + " 4");
		// Once the threshold is met, all six values are recorded: theme, level 4, theme number
		// equal to the camp, mode 1, gameplay and camp.
		Assert.Equal((theme, 4, camp, 1, gameplay, camp), (PlayerPrefs.GetString(MyGamePrefs.Selected_Theme), Stored(MyGamePrefs.Selected_Level),
			Stored(MyGamePrefs.Selected_ThemeNo), MyGamePrefs.Selected_ModeNo, MyGamePrefs.Selected_GameplayNo, MyGamePrefs.Selected_CampNo));
	}

	// Event n opens at event progress n and selects its level whatever that camp's own progress.
	[Theory]
	[InlineData(1, "Theme_Snow1_1", 2, 1, 1)]
	[InlineData(2, "Theme_Snow1_1", 5, 1, 1)]
	[InlineData(3, "Theme_Desert1_1", 3, 1, 2)]
	[InlineData(4, "Theme_Base1_1", 5, 4, 1)]
	[InlineData(5, "Theme_Base1_2", 5, 4, 2)]
	[InlineData(6, "Theme_Base1_3", 3, 4, 3)]
	[InlineData(7, "Theme_DesertA1_2", 5, 2, 2)]
	[InlineData(8, "Theme_SnowA1_1", 5, 2, 1)]
	[InlineData(9, "Theme_PrisionA1_1", 5, 2, 3)]
	[InlineData(10, "Theme_Base1_3", 5, 4, 3)]
	public void AnEventOpensAtItsProgressAndSelectsItsThemeAndLevel(int eventNo, string theme, int level, int gameplay, int camp)
	{
		Load("Menu");
		// Progress is one below the event number, so the call must be refused and Is_EventMission
		// stays false.
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Event, eventNo - 1);
		Run("MenuManager.LoadLevel_Event " + eventNo);
		Assert.Equal((false, "false"), (MyGamePrefs.Is_EventMission, PlayerPrefs.GetString(MyGamePrefs.Selected_Theme)));

		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Event, eventNo);
		Run("MenuManager.LoadLevel_Event " + eventNo);
		// Mode 2 marks event play, where campaign levels record mode 1. Level, gameplay and camp
		// come from the event's row, and no camp progress is set.
		Assert.Equal((true, eventNo, 2, theme, level, gameplay, camp), (MyGamePrefs.Is_EventMission, MyGamePrefs.SelectedEventNo, MyGamePrefs.Selected_ModeNo,
			PlayerPrefs.GetString(MyGamePrefs.Selected_Theme), Stored(MyGamePrefs.Selected_Level), MyGamePrefs.Selected_GameplayNo, MyGamePrefs.Selected_CampNo));
	}

	/// <summary>
	/// Values 1 to 12 cycle through sniper, assault, story and all-missions pages over camps 1 to
	/// 3. Values 13 to 15 are the base camps, 16 is Mode, 17 is Events and 18 is Menu.
	/// </summary>
	[Theory]
	[InlineData(1, Page.SniperMissionsC1)]
	[InlineData(2, Page.AssaultMissionsC1)]
	[InlineData(3, Page.StoryMissionsC1)]
	[InlineData(4, Page.MissionsC1)]
	[InlineData(5, Page.SniperMissionsC2)]
	[InlineData(6, Page.AssaultMissionsC2)]
	[InlineData(7, Page.StoryMissionsC2)]
	[InlineData(8, Page.MissionsC2)]
	[InlineData(9, Page.SniperMissionsC3)]
	[InlineData(10, Page.AssaultMissionsC3)]
	[InlineData(11, Page.StoryMissionsC3)]
	[InlineData(12, Page.MissionsC3)]
	[InlineData(13, Page.BaseC1)]
	[InlineData(14, Page.BaseC2)]
	[InlineData(15, Page.BaseC3)]
	[InlineData(16, Page.Mode)]
	[InlineData(17, Page.Events)]
	[InlineData(18, Page.Menu)]
	public void WhatToShowReopensItsPageWhenTheMenuStarts(int whatToShow, Page page)
	{
		// Set before QuietMenu loads the scene, since the menu reads it on start.
		MyGamePrefs.WhatToShow = whatToShow;
		QuietMenu();
		Assert.Equal(page, At);
		// Only 18, the plain menu, expects 0. Every restored sub-page expects -1500.
		Assert.Equal(whatToShow > 17 ? 0 : -1500, X(Menu_Tween.myScript.Alpha));
	}

	/// <summary>
	/// A row may open a page with several semicolon-separated commands. Mission switches fall back
	/// to the all-missions page of the same camp, and the upgrade pages fall back to GunShop.
	/// </summary>
	[Theory]
	[InlineData("Options_Tween.Options_In", Page.Menu)]
	[InlineData("Store_Tween.Store_In", Page.Menu)]
	[InlineData("Mode_Tween.Mode_In", Page.Menu)]
	[InlineData("Language_Tween.Language_In", Page.Options)]
	[InlineData("Audio_Tween.Audio_In", Page.Options)]
	[InlineData("Help_Tween.Help_In", Page.Options)]
	[InlineData("About_Tween.About_In", Page.Options)]
	[InlineData("Credits_Tween.Credits_In", Page.Options)]
	[InlineData("BaseM_Tween.BasePage_In 1", Page.Mode)]
	[InlineData("Missions_Tween.MissionsPage_In 3", Page.Mode)]
	[InlineData("Missions_Tween.SwitchSniperMissions 1", Page.MissionsC1)]
	[InlineData("Missions_Tween.SwitchSniperMissions 2", Page.MissionsC2)]
	[InlineData("Missions_Tween.SwitchSniperMissions 3", Page.MissionsC3)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 1", Page.MissionsC1)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 2", Page.MissionsC2)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 3", Page.MissionsC3)]
	[InlineData("SniperUpgrades.SwitchGunIn", Page.GunShop)]
	[InlineData("AssaultUpgrade.SwitchGunIn", Page.GunShop)]
	[InlineData("Packs_Tween.Packs_In;Packs_Tween.Panels_MoveIn 16", Page.Menu)]
	[InlineData("DailyBonus_Tween.DailyBonus_In", Page.Menu)]
	public void EscapeGoesBackToThePagesParent(string open, Page parent)
	{
		QuietMenu();
		// Split lets one row chain commands, such as opening the packs and then moving their
		// panels.
		Run(open.Split(';'));
		// The 0.6 s waits let the tweens finish before Escape is sent and before the page is read.
		Run("wait 0.6", "key Escape", "wait 0.6");
		Assert.Equal(parent, At);
		// Escape must also leave the popup hidden.
		Assert.False(PopUp_Tween.myScript.Alpha.activeSelf);
	}

	/// <summary>
	/// The empty row opens the packs straight from the main menu.
	/// </summary>
	[Theory]
	[InlineData("", Page.Menu)]
	[InlineData("Mode_Tween.Mode_In", Page.Mode)]
	[InlineData("Store_Tween.Store_In", Page.Store)]
	[InlineData("Options_Tween.Options_In", Page.Options)]
	[InlineData("Language_Tween.Language_In", Page.Language)]
	[InlineData("Audio_Tween.Audio_In", Page.Audio)]
	[InlineData("Help_Tween.Help_In", Page.HelpPage)]
	[InlineData("About_Tween.About_In", Page.About)]
	[InlineData("Credits_Tween.Credits_In", Page.Credits)]
	[InlineData("GunShop_Tween.GunShop_In", Page.GunShop)]
	[InlineData("Missions_Tween.MissionsPage_In 3", Page.MissionsC3)]
	[InlineData("Missions_Tween.SwitchSniperMissions 1", Page.SniperMissionsC1)]
	[InlineData("Missions_Tween.SwitchSniperMissions 2", Page.SniperMissionsC2)]
	[InlineData("Missions_Tween.SwitchSniperMissions 3", Page.SniperMissionsC3)]
	[InlineData("SniperUpgrades.SwitchGunIn", Page.SniperUpgrade)]
	[InlineData("AssaultUpgrade.SwitchGunIn", Page.AssaultUpgrade)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 1", Page.AssaultMissionsC1)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 2", Page.AssaultMissionsC2)]
	[InlineData("Missions_Tween.SwitchAssaultMissions 3", Page.AssaultMissionsC3)]
	[InlineData("Missions_Tween.SwitchStoryMissions 1", Page.StoryMissionsC1)]
	[InlineData("Missions_Tween.SwitchStoryMissions 2", Page.StoryMissionsC2)]
	[InlineData("Missions_Tween.SwitchStoryMissions 3", Page.StoryMissionsC3)]
	[InlineData("Missions_Tween.SwitchBaseMissions 1", Page.BaseC1)]
	[InlineData("Missions_Tween.SwitchBaseMissions 2", Page.BaseC2)]
	[InlineData("Missions_Tween.SwitchBaseMissions 3", Page.BaseC3)]
	[InlineData("EventM_Tween.EventsPage_In", Page.Events)]
	public void PacksOutReturnsToThePagePacksInWasOpenedFrom(string open, Page page)
	{
		QuietMenu();
		if (open != "") Run(open);
		// Packs_In must first report RubiesPacks, whatever page it was opened from.
		Run("wait 0.6", "Packs_Tween.Packs_In", "Packs_Tween.Panels_MoveIn 1015", "wait 0.6");
		Assert.Equal(Page.RubiesPacks, At);
		Run("Packs_Tween.Packs_Out", "wait 0.6");
		// Packs_Out must return to the page recorded when the packs opened, not to one fixed
		// parent.
		Assert.Equal(page, At);
	}

	/// <summary>
	/// A gold buy pays rubies and adds gold. A cash buy pays gold and adds cash. With 40 rubies,
	/// pack 4 leaves 0 rubies and 520 gold; with 39 it leaves 39 rubies and 20 gold, so the price
	/// is exactly 40 and the gain is 500. Pack 6 costs 300 gold and lifts cash from 100 to 4600.
	/// </summary>
	[Theory]
	[InlineData("CheckGoldPurchase", 40, 4, 0, 520)]
	[InlineData("CheckGoldPurchase", 39, 4, 39, 20)]
	[InlineData("CheckCashPurchase", 300, 6, 0, 4600)]
	[InlineData("CheckCashPurchase", 299, 6, 299, 100)]
	public void APackIsBoughtWhenTheTotalReachesItsPriceAndNotWhenOneShort(string method, int paying, int pack, int payingAfter, int gainedAfter)
	{
		bool gold = method == "CheckGoldPurchase";
		// Picks the key being paid from and the key being paid into from the method under test.
		string payKey = gold ? MyGamePrefs.Total_Rubies : MyGamePrefs.Total_Gold, gainKey = gold ? MyGamePrefs.Total_Gold : MyGamePrefs.Total_Cash;
		Load("Menu");
		PlayerPrefs.SetInt(payKey, paying);
		Run("PackLogic." + method + " " + pack);
		Assert.Equal((payingAfter, gainedAfter), (Stored(payKey), Stored(gainKey)));
	}

	// Days since the last claim (-1: first run), then that day's claim and a reopen. Buttons: G open, T claimed
	// (grey, ticked), L later (grey), - as the scene set it.
	[Theory]
	[InlineData(-1, "G-------", true)]
	[InlineData(0, "T-------", false)]
	[InlineData(1, "TGLLLLLL", true)]
	[InlineData(4, "TTTTGLLL", true)]
	[InlineData(7, "TTTTTTTG", true)]
	[InlineData(8, "G-------", true)]
	[InlineData(3, "TTTTLLLL", false, 4)]
	public void TheDaysSinceTheLastClaimOpenThatDaysButtonAndDecideWhetherThePanelShows(int days, string buttons, bool shown, int claim = 0)
	{
		// -1 skips BonusCollected, so no claim day is saved and the first-run case is tested. The
		// 8-day row also falls back to the first button.
		if (days >= 0) BonusCollected(days);
		Load("Menu");
		Run("wait 1");
		if (claim > 0)
		{
			// In the claim row, 3 days have passed and day 4 is claimed. Its button must disable
			// at once; after the reload the panel stays closed and shows four ticks.
			Run("DailyBonusLogic.CheckBonusValue " + claim);
			Assert.False(DailyBonusLogic.myScript.ClimeBtns[claim - 1].GetComponent<Button>().enabled);
			// Reloading checks the state the menu rebuilds from saved prefs, not the one held in
			// memory.
			Load("Menu");
			Run("wait 1");
		}
		DailyBonusLogic bonus = DailyBonusLogic.myScript;
		Assert.Equal(shown ? Page.DailyBonus : Page.Menu, At);
		Assert.Equal(buttons, string.Concat(bonus.ClimeBtns.Select((b, i) =>
		{
			Sprite s = b.GetComponent<Image>().sprite;
			bool on = b.GetComponent<Button>().enabled, ticked = bonus.RightMarks[i].activeSelf;
			// Maps each button to one letter. '?' marks combinations the rules never allow, such
			// as an enabled grey bar or a disabled green one, so any such button fails the string
			// comparison.
			return s == bonus.GreenBar ? (on ? 'G' : '?') : s == bonus.GryBar ? (on ? '?' : ticked ? 'T' : 'L') : on ? '-' : '?';
		})));
	}

	/// <summary>
	/// The columns are extra cash, gold and rubies on top of the starting 100, 20 and 5.
	/// </summary>
	[Theory]
	[InlineData(1, 100, 0, 0)]
	[InlineData(2, 0, 50, 0)]
	[InlineData(3, 0, 0, 10)]
	[InlineData(4, 500, 0, 0)]
	[InlineData(5, 0, 100, 0)]
	[InlineData(6, 0, 0, 20)]
	[InlineData(7, 0, 100, 100)]
	[InlineData(8, 500, 100, 20)]
	public void EachDaysClaimPaysItsRewardAndTicksItsButton(int day, int cash, int gold, int rubies)
	{
		BonusCollected(day);
		Load("Menu");
		Run("wait 1", "DailyBonusLogic.CheckBonusValue " + day);
		DailyBonusLogic bonus = DailyBonusLogic.myScript;
		Assert.Equal((100 + cash, 20 + gold, 5 + rubies), (Stored(MyGamePrefs.Total_Cash), Stored(MyGamePrefs.Total_Gold), Stored(MyGamePrefs.Total_Rubies)));
		// A day-1 claim saves today. A later day saves today minus that day, so day 4 saves Today
		// - 4.
		Assert.Equal(day == 1 ? Today : Today - day, Stored(MyGamePrefs.Day_Collected));
		Assert.Same(bonus.GryBar, bonus.ClimeBtns[day - 1].GetComponent<Image>().sprite);
		Assert.True(bonus.RightMarks[day - 1].activeSelf);
	}

	[Fact]
	public void EnergyGainsExactlyOnePointAPeriodUntilItIsFullAtTen()
	{
		PlayerPrefs.SetInt(MyGamePrefs.EnergyValue, 0);
		QuietMenu();
		EnergyLogic energy = EnergyLogic.myScript;
		// Starting from 0 energy, 124.5 s in the timer reads 02:55 of a 5:00 period.
		Run("wait 124.5");
		Assert.Equal("More In : 02 : 55", energy.Text_NextLifeIn.text);
		// After 298.5 s in total the count is still 0 with one second shown.
		Run("wait 174");
		Assert.Equal((" 0 /10", "More In : 00 : 01"), (energy.Text_LifeCount.text, energy.Text_NextLifeIn.text));
		// At 299.5 s the point is added and the timer restarts at 05:00.
		Run("wait 1");
		Assert.Equal((" 1 /10", "More In : 05 : 00"), (energy.Text_LifeCount.text, energy.Text_NextLifeIn.text));
		Run("wait 300");
		// The fill is the count over ten: 2 gives 0.2.
		Assert.Equal((" 2 /10", 0.2f), (energy.Text_LifeCount.text, energy.EnergyBar.fillAmount));
		// Eight more 300 s periods reach 10, where the timer text becomes "Energy Full".
		Run("wait 2400");
		Assert.Equal((" 10 /10", "Energy Full", 1f), (energy.Text_LifeCount.text, energy.Text_NextLifeIn.text, energy.EnergyBar.fillAmount));
		// A further full period adds nothing, and the saved value stays 10.
		Run("wait 300");
		Assert.Equal((" 10 /10", 10), (energy.Text_LifeCount.text, Stored(MyGamePrefs.EnergyValue)));
	}

	// The first gun of each list is never counted.
	[Theory]
	[InlineData(0, 1, 1, 0, 0, 0, 0, "")]
	[InlineData(1, 1, 1, 4, 99, 0, 0, "1")]
	[InlineData(1, 1, 1, 5, 100, 0, 0, "1 2 3 6")]
	[InlineData(1, 1, 1, 0, 0, 1, 1, "1 4")]
	[InlineData(1, 1, 1, 0, 0, 2, 1, "1 4")]
	[InlineData(1, 1, 1, 0, 0, 2, 2, "1 4 5")]
	[InlineData(1, 1, 1, 0, 0, 5, 4, "1 4 5")]
	[InlineData(1, 1, 1, 0, 0, 5, 5, "1 4 5 7")]
	[InlineData(5, 5, 4, 0, 0, 0, 0, "1")]
	[InlineData(10, 10, 10, 0, 0, 0, 0, "1 8 9")]
	[InlineData(15, 15, 14, 0, 0, 0, 0, "1 8 9")]
	[InlineData(15, 15, 15, 0, 0, 0, 0, "1 8 9 10")]
	public void AnAchievementUnlocksWhenItsSavedProgressIsMet(int sniper, int assault, int story, int headshots, int kills, int sniperGuns, int assaultGuns, string ids)
	{
		// values and keys line up by index.
		int[] values = { sniper, assault, story, headshots, kills };
		string[] keys = { MyGamePrefs.UnlckLevels_Sniper, MyGamePrefs.UnlckLevels_Assault, MyGamePrefs.UnlckLevels_Story, MyGamePrefs.HeadshotsNo, MyGamePrefs.TotalKills };
		for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], values[i]);
		// The loops use <=, so a count of n unlocks indexes 0 to n. Index 0 is the uncounted first
		// gun, so n is the number of extra guns; 1 sniper and 1 assault gun give "1 4".
		for (int i = 0; i <= sniperGuns; i++) PlayerPrefs.SetString(MyGamePrefs.UnlckGuns_Sniper[i], "true");
		for (int i = 0; i <= assaultGuns; i++) PlayerPrefs.SetString(MyGamePrefs.UnlckGuns_Assaults[i], "true");
		Load("Menu");
		Run("wait 0.1");
		string[] all = { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_4, GSConfig.ACH_5, GSConfig.ACH_6, GSConfig.ACH_7, GSConfig.ACH_8, GSConfig.ACH_9, GSConfig.ACH_10 };
		// The ids are 1-based positions into ACH_1..ACH_10. For example, progress 10 in all three
		// camps unlocks 1, 8 and 9, and story needs 15 to add 10.
		Assert.Equal(ids.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => all[int.Parse(n) - 1]), Prime31.PlayGameServices.UnlockedAchievements);
	}

	// Culture "" has no language (Unknown).
	[Theory]
	[InlineData("de-DE", null, "Spielen", "German")]
	[InlineData("de-DE", "Italian", "Gioca", "Italian")]
	[InlineData("zh-CN", null, "Play", "Chinese")]
	[InlineData("", "Klingon", "Play", "Klingon")]
	public void TheSavedLanguageWinsOverTheSystemOneAndAnUnknownOneFallsBackToEnglish(string culture, string saved, string play, string savedAfter)
	{
		// The UI culture is process-wide, so it is restored in finally; otherwise later tests
		// would run under it.
		CultureInfo before = CultureInfo.CurrentUICulture;
		try
		{
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			// null means no saved language, so the system culture decides.
			if (saved != null) PlayerPrefs.SetString("selectedLanguage", saved);
			Load("Menu");
			Run("wait 0.1");
			// Both the shown text and the saved name are checked. German is saved from the system
			// culture, Chinese is saved while the text stays English, and an unknown saved name
			// keeps its name but shows English text.
			Assert.Equal((play, savedAfter), (LanguageTextKeys.myScript.Text_Play.text, PlayerPrefs.GetString("selectedLanguage")));
		}
		finally { CultureInfo.CurrentUICulture = before; }
	}

	[Fact]
	public void SetLanguageSwitchesTheTextsAnUnknownNameGivesEnglishAndAMissingKeyGivesNothing()
	{
		Load("Menu");
		// Switching at run time must update texts already on screen.
		Run("wait 0.1", "languageSetup.setLanguage Japanese");
		Assert.Equal("ヘルプ", LanguageTextKeys.myScript.Text_Help.text);
		Run("languageSetup.setLanguage Esperanto");
		Assert.Equal("Help", LanguageTextKeys.myScript.Text_Help.text);
		// A missing key must yield an empty string.
		Assert.Equal("", languageSetup.mee.getTxtFromXml("NoSuchKey"));
	}

	/// <summary>
	/// Camp 2 needs both sniper and assault progress of at least 6; camp 3 needs both at least 11.
	/// </summary>
	[Theory]
	[InlineData(5, 6, false, false)]
	[InlineData(6, 5, false, false)]
	[InlineData(6, 6, true, false)]
	[InlineData(11, 10, true, false)]
	[InlineData(10, 11, true, false)]
	[InlineData(11, 11, true, true)]
	public void ACampOpensWhenSniperAndAssaultProgressBothPassItsThreshold(int sniper, int assault, bool camp2, bool camp3)
	{
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Sniper, sniper);
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Assault, assault);
		Load("Menu");
		Run("wait 0.1");
		foreach (MissionsLockManager camp in EngineHost.FindAll<MissionsLockManager>())
		{
			// Each lock manager is matched by its CampaignCount; any value other than 2 is checked
			// against the camp-3 flag.
			bool open = camp.CampaignCount == 2 ? camp2 : camp3;
			// Unlocked and locked content must always be exact opposites.
			Assert.All(camp.UnlockedContent, c => Assert.Equal(open, c.activeSelf));
			Assert.Equal(!open, camp.LockedContent.activeSelf);
		}
	}

	/// <summary>
	/// Worked case: progress 4 colours bars 0 to 2 green and 3 to 14 grey; progress 2 gives one
	/// green bar.
	/// </summary>
	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 2)]
	[InlineData(3, 15)]
	public void ALevelBarIsColouredUnlockedBelowProgressLessOne(int gameplay, int progress)
	{
		PlayerPrefs.SetInt(ProgressKeys[gameplay - 1], progress);
		Load("Menu");
		Run("wait 0.1");
		// The assault and story scripts also expose their bars through a field named SniperBars.
		GameObject[] bars = gameplay == 1 ? SniperLvlBars.myScript.SniperBars : gameplay == 2 ? AssaultLevelBars.myScript.SniperBars : StoryLvlBars.myScript.SniperBars;
		Color unlocked = new Color(0, 1, 0), locked = new Color(0.5f, 0.5f, 0.5f);
		// Exactly 15 bars are expected in each list, compared in order.
		Assert.Equal(Enumerable.Range(0, 15).Select(i => i < progress - 1 ? unlocked : locked), bars.Select(b => b.GetComponent<Image>().color));
	}
}
