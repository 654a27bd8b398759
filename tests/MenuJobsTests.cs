// The menu scene's jobs, one test each, driven as the host drives the game.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MenuTestHelpers;
using Page = MenuManager.GameInMenuState;

static class MenuTestHelpers
{
	/// <summary>
	/// Day of the year in UTC, on the same scale as the stored Day_Collected, which the bonus test
	/// compares against it.
	/// </summary>
	public static int Today { get { return DateTime.UtcNow.DayOfYear; } }
	/// <summary>
	/// The page the menu manager reports it is on.
	/// </summary>
	public static Page At { get { return MenuManager.myScript.GameAtPage; } }
	/// <summary>
	/// Local x position. The page tests use it to tell whether an element slid in or moved off to
	/// ±1500.
	/// </summary>
	public static float X(GameObject g) { return g.transform.localPosition.x; }
	public static int Stored(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>A save whose daily bonus was collected the given days ago (0: none is due today).</summary>
	public static void BonusCollected(int daysAgo)
	{
		// The save is marked as not first-run and the bonus as collected daysAgo days back. With
		// 0, no bonus page opens over the menu.
		PlayerPrefs.SetString(MyGamePrefs.GameFirstTime, "false");
		PlayerPrefs.SetInt(MyGamePrefs.Day_Collected, Today - daysAgo);
	}
}

public class MenuJobsTests : GameTest
{
	[Fact]
	public void FirstLaunchSeedsTheSaveAndTheCountersRunUpToTheStoredTotals()
	{
		// Loading with an empty save seeds the starting totals: 100 cash, 20 gold and 5 rubies,
		// plus 1 for every progress key and for both gun selections.
		Load("Menu");
		string[] keys = { MyGamePrefs.Total_Cash, MyGamePrefs.Total_Gold, MyGamePrefs.Total_Rubies, MyGamePrefs.UnlckLevels_Sniper,
			MyGamePrefs.UnlckLevels_Assault, MyGamePrefs.UnlckLevels_Story, MyGamePrefs.UnlckLevels_Base, MyGamePrefs.UnlckLevels_Event,
			MyGamePrefs.Selected_GunNo, MyGamePrefs.SelectedAssault_GunNo };
		Assert.Equal(new[] { 100, 20, 5, 1, 1, 1, 1, 1, 1, 1 }, keys.Select(Stored));
		// The labels count up. After 0.1 s the cash label shows a value between 1 and 99, and
		// after 2.1 s all three labels reach the stored totals.
		Run("wait 0.1");
		Assert.InRange(int.Parse(MenuManager.myScript.Text_Cash.text), 1, 99);
		Run("wait 2");
		Assert.Equal(new[] { "100", "20", "5" }, new[] { MenuManager.myScript.Text_Cash.text, MenuManager.myScript.Text_Gold.text, MenuManager.myScript.Text_Rubies.text });

		// A second load keeps what is stored and does not seed again: the changed cash shows as
		// 250 and gold is still 20.
		PlayerPrefs.SetInt(MyGamePrefs.Total_Cash, 250);
		Load("Menu");
		Run("wait 2");
		Assert.Equal("250", MenuManager.myScript.Text_Cash.text);
		Assert.Equal(20, Stored(MyGamePrefs.Total_Gold));
	}

	[Fact]
	public void EachPageInSetsItsPageAndSlidesItsElementsInAndItsOutSlidesThemAway()
	{
		BonusCollected(0);
		Load("Menu");
		Run("wait 1");
		// Each row holds the call that brings the page in, the call that sends it out with its
		// argument, the page expected, one element to watch, and that element's x after in and
		// after out.
		var pages = new (string In, string Out, Page Page, GameObject Element, float InX, float OutX)[]
		{
			("Menu_Tween.Menu_In", "Menu_Tween.Menu_Out", Page.Menu, Menu_Tween.myScript.Alpha, 0, -1500),
			("Options_Tween.Options_In", "Options_Tween.Options_Out 1500", Page.Options, Options_Tween.myScript.Panel_Language, -225, 1500),
			("Language_Tween.Language_In", "Language_Tween.Language_Out 1500", Page.Language, Language_Tween.myScript.Ttl, -380, 1500),
			("Audio_Tween.Audio_In", "Audio_Tween.Audio_Out 1500", Page.Audio, Audio_Tween.myScript.Btn_Back, -427, -1500),
			("Help_Tween.Help_In", "Help_Tween.Help_Out 1500", Page.HelpPage, Help_Tween.myScript.Ttl, -380, 1500),
			("About_Tween.About_In", "About_Tween.About_Out 1500", Page.About, About_Tween.myScript.Ttl, -380, 1500),
			("Credits_Tween.Credits_In", "Credits_Tween.Credits_Out 1500", Page.Credits, Credits_Tween.myScript.Ttl, -380, 1500),
			("Store_Tween.Store_In", "Store_Tween.Store_Out 1500", Page.Store, Store_Tween.myScript.Btn_GunShop, 128, 1500),
			("GunShop_Tween.GunShop_In", "GunShop_Tween.GunShop_Out -1500", Page.GunShop, GunShop_Tween.myScript.Btn_Back, -427, -1500),
			("SniperUpgrades.SwitchGunIn", "SniperUpgrades.SwitchGunOut 1500", Page.SniperUpgrade, SniperUpgrades.myScript.Btn_Back, -427, -1500),
			("AssaultUpgrade.SwitchGunIn", "AssaultUpgrade.SwitchGunOut 1500", Page.AssaultUpgrade, AssaultUpgrade.myScript.Btn_Back, -427, -1500),
			("Mode_Tween.Mode_In", "Mode_Tween.Mode_Out 1500", Page.Mode, Mode_Tween.myScript.Btn_Back, -427, -1500),
			("BaseM_Tween.BasePage_In 1", "BaseM_Tween.BasePage_Out 1500", Page.BaseC1, BaseM_Tween.myScript.Btn_BaseNext, 477, 1500),
			("Missions_Tween.MissionsPage_In 2", "Missions_Tween.MissionsPage_Out 1500", Page.MissionsC2, Missions_Tween.myScript.Btn_Back, -427, -1500),
			("Missions_Tween.SwitchSniperMissions 1", "Missions_Tween.SwitchSniperMissions_Out 1", Page.SniperMissionsC1, Missions_Tween.myScript.SniperMissions[0], 0, 1500),
			("Missions_Tween.SwitchAssaultMissions 2", "Missions_Tween.SwitchAssultMissions_Out 2", Page.AssaultMissionsC2, Missions_Tween.myScript.AssaultMissions[1], 0, 1500),
			("Missions_Tween.SwitchStoryMissions 3", "Missions_Tween.SwitchStoryMissions_Out 3", Page.StoryMissionsC3, Missions_Tween.myScript.StoryMissions[2], 0, 1500),
			("Missions_Tween.SwitchBaseMissions 1", "Missions_Tween.SwitchBaseMissions_Out 1", Page.BaseC1, Missions_Tween.myScript.BaseMissions[0], 0, 1500),
			("EventM_Tween.EventsPage_In", "EventM_Tween.EventsPage_Out 1500", Page.Events, EventM_Tween.myScript.EventsM, 0, 1500),
		};
		// The page goes in, out, then in again. The out position is checked before the final in,
		// so both slides and the page set by the second in are tested. Positions are compared to
		// one decimal place.
		foreach (var p in pages)
		{
			Run(p.In, "wait 0.6", p.Out, "wait 0.6");
			Assert.Equal(p.OutX, X(p.Element), 1);
			Run(p.In, "wait 0.6");
			Assert.Equal(p.Page, At);
			Assert.Equal(p.InX, X(p.Element), 1);
		}

		GameObject[] bases = BaseM_Tween.myScript.Bases;
		// Move_Next from the first base page shifts every base left by 1500, so bases 0, 1 and 2
		// go to -1500, 0 and 1500.
		Run("BaseM_Tween.BasePage_In 1", "BaseM_Tween.Move_Next", "wait 0.6");
		Assert.Equal((Page.BaseC2, -1500f, 0f, 1500f), (At, X(bases[0]), X(bases[1]), X(bases[2])));
		// Two more presses go no further than the third base, where the next button is hidden.
		// Move_Back returns to the second base, puts base 2 back at 1500 and shows the button
		// again.
		Run("BaseM_Tween.Move_Next", "BaseM_Tween.Move_Next", "wait 0.6");
		Assert.Equal((Page.BaseC3, 0f, false), (At, X(bases[2]), BaseM_Tween.myScript.Btn_BaseNext.activeSelf));
		Run("BaseM_Tween.Move_Back", "wait 0.6");
		Assert.Equal((Page.BaseC2, 0f, 1500f, true), (At, X(bases[1]), X(bases[2]), BaseM_Tween.myScript.Btn_BaseNext.activeSelf));
	}

	[Fact]
	public void EscapeGoesBackAPageAndOnTheMenuTogglesTheExitPopupWhoseYesQuits()
	{
		BonusCollected(0);
		Load("Menu");
		// The path runs from Menu to Options to Language. Options is sent left to -1500 so that
		// the first Escape can be seen bringing it back to -225.
		Run("wait 1", "Menu_Tween.Menu_Out", "Options_Tween.Options_In", "Options_Tween.Options_Out -1500", "Language_Tween.Language_In", "wait 0.6");
		Run("key Escape", "wait 0.6");
		Assert.Equal((Page.Options, 1500f, -225f), (At, X(Language_Tween.myScript.Ttl), X(Options_Tween.myScript.Panel_Language)));
		Run("key Escape", "wait 0.6");
		Assert.Equal((Page.Menu, 0f), (At, X(Menu_Tween.myScript.Alpha)));

		// On the menu itself, Escape opens the exit popup. After 1.2 s it is titled Exit Game and
		// its panel is at 0. A second Escape closes it.
		GameObject popup = PopUp_Tween.myScript.Alpha;
		Run("key Escape", "wait 1.2");
		Assert.True(popup.activeSelf);
		Assert.Equal(("Exit Game", 0f), (PopUp_Tween.myScript.Text_Ttl.GetComponent<Text>().text, X(PopUp_Tween.myScript.Panel)));
		Run("key Escape", "wait 0.1");
		Assert.False(popup.activeSelf);
		// Answer 0 closes the popup without quitting. After the popup reopens, answer 1 requests
		// the quit at once.
		Run("key Escape", "wait 0.1", "PopUp_Tween.PopUp_Out 0", "wait 0.1");
		Assert.False(popup.activeSelf || EngineHost.QuitRequested);
		Run("key Escape", "wait 0.1");
		Assert.True(popup.activeSelf);
		Run("PopUp_Tween.PopUp_Out 1");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void AnUnlockedMissionIsRecordedAndPlayLoadsItsThemeThroughTheLoadingScene()
	{
		BonusCollected(0);
		Load("Menu");
		// Sniper progress starts at 1, so level 2 is locked and choosing it records nothing: the
		// theme reads "false", no level key is set and the camp stays 0.
		Run("wait 1", "MenuManager.LoadLevel_CampSniper1 2");
		Assert.Equal(("false", false, 0), (PlayerPrefs.GetString(MyGamePrefs.Selected_Theme), PlayerPrefs.HasKey(MyGamePrefs.Selected_Level), MyGamePrefs.Selected_CampNo));

		// Choosing level 1 and then Play records 1 for mode, gameplay, camp and level, and shows
		// the loading page. The menu scene is still loaded at 0.5 s, and the theme scene has
		// replaced it by 3 s.
		Run("MenuManager.LoadLevel_CampSniper1 1", "MenuManager.Play 1", "wait 0.5");
		Assert.Equal((1, 1, 1, 1), (MyGamePrefs.Selected_ModeNo, MyGamePrefs.Selected_GameplayNo, MyGamePrefs.Selected_CampNo, Stored(MyGamePrefs.Selected_Level)));
		Assert.True(Loading_Tween.myScript.LoadingPage.activeSelf);
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("wait 2.5");
		Assert.Equal("Theme_Snow1_1", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnlockedEventIsChosenAndWinningItRaisesTheEventProgress()
	{
		BonusCollected(0);
		Load("Menu");
		// Event progress is 1, so event 2 is locked and choosing it sets nothing.
		Run("wait 1", "MenuManager.LoadLevel_Event 2");
		Assert.False(MyGamePrefs.Is_EventMission);
		Assert.Equal("false", PlayerPrefs.GetString(MyGamePrefs.Selected_Theme));

		// Event 1 marks an event mission and records mode 2, the theme and level 2.
		Run("MenuManager.LoadLevel_Event 1");
		Assert.Equal((true, 1, 2, "Theme_Snow1_1", 2), (MyGamePrefs.Is_EventMission, MyGamePrefs.SelectedEventNo, MyGamePrefs.Selected_ModeNo,
			PlayerPrefs.GetString(MyGamePrefs.Selected_Theme), Stored(MyGamePrefs.Selected_Level)));
		// The run plays the level, dismisses the opening page, shoots, turns slightly and shoots
		// again until the level completes. The win raises event progress to event 1 + 1 = 2 and
		// leaves sniper progress at 1.
		Run("MenuManager.Play 1", "wait 3", "Task_Tween.Task_Out", "wait 1", "GenericShooter_Assault.CheckFire true", "wait 1",
			"GenericShooter_Assault.CheckFire false", "axis Mouse X 0.1", "wait 0.9", "axis Mouse X 0", "wait 3", "GenericShooter_Assault.CheckFire true", "wait 4");
		Assert.Equal(GameManger.MyGameState.LC_Page, GameManger.myScript.GameState);
		Assert.Equal(2, Stored(MyGamePrefs.UnlckLevels_Event));
		Assert.Equal(1, Stored(MyGamePrefs.UnlckLevels_Sniper));
	}

	[Fact]
	public void WhatToShowReopensThatPageWhenTheMenuStarts()
	{
		BonusCollected(0);
		// WhatToShow 6 is set before loading and reopens the assault missions of camp 2: the menu
		// sits off at -1500, that camp's panel at 0 and the missions page at -1500.
		MyGamePrefs.WhatToShow = 6;
		Load("Menu");
		Run("wait 1");
		Assert.Equal(Page.AssaultMissionsC2, At);
		Assert.Equal((-1500f, 0f, -1500f), (X(Menu_Tween.myScript.Alpha), X(Missions_Tween.myScript.AssaultMissions[1]), X(Missions_Tween.myScript.MissionsPages[1])));
	}

	[Fact]
	public void ThePacksPageRemembersItsCallerSwitchesPacksAndReturns()
	{
		BonusCollected(0);
		Load("Menu");
		Packs_Tween packs = Packs_Tween.myScript;
		// Opened from the store, Packs_In slides the store button off to -1500. With the panel at
		// 515 the page is GoldPacks and the title reads Rubies.
		Run("wait 1", "Menu_Tween.Menu_Out", "Store_Tween.Store_In", "wait 0.6", "Packs_Tween.Packs_In", "Packs_Tween.Panels_MoveIn 515", "wait 0.6");
		Assert.Equal((Page.GoldPacks, -1500f, 0f, "Rubies"), (At, X(Store_Tween.myScript.Btn_GunShop), X(packs.Text_Ttl), packs.Text_Ttl.GetComponent<Text>().text));

		// Each panel y passed goes with the page asserted. 1015 goes with RubiesPacks and a
		// visible Text_Any, and 16 goes with CashPacks, the title Cash and Text_Any hidden.
		Run("Packs_Tween.CheckPackNames 1", "Packs_Tween.Panels_MoveIn 1015", "Packs_Tween.CheckPackNames 2", "wait 0.6");
		Assert.Equal((Page.RubiesPacks, 1015f, "Rubies", true), (At, packs.MainPanel.transform.localPosition.y, packs.Text_Ttl.GetComponent<Text>().text, packs.Text_Any.gameObject.activeSelf));
		Run("Packs_Tween.Panels_MoveIn 16", "Packs_Tween.CheckPackNames 0", "wait 0.6");
		Assert.Equal((Page.CashPacks, 16f, "Cash", false), (At, packs.MainPanel.transform.localPosition.y, packs.Text_Ttl.GetComponent<Text>().text, packs.Text_Any.gameObject.activeSelf));
		// After CheckPackNames 0, only the first pack name is black and only the first video
		// button is shown.
		Assert.Equal(new[] { Color.black, Color.white, Color.white }, packs.PackNames.Select(t => t.color));
		Assert.Equal(new[] { true, false, false }, packs.Btn_Videos.Select(b => b.activeSelf));

		// Packs_Out returns to the store it was opened from, moves its button back to 128 and
		// hides every video button.
		Run("Packs_Tween.Packs_Out", "wait 0.6");
		Assert.Equal((Page.Store, 128f, 1500f), (At, X(Store_Tween.myScript.Btn_GunShop), X(packs.Text_Ttl)));
		Assert.DoesNotContain(true, packs.Btn_Videos.Select(b => b.activeSelf));
	}

	[Fact]
	public void PacksExchangeRubiesForGoldAndGoldForCashOnlyWhenAffordable()
	{
		BonusCollected(0);
		Load("Menu");
		// The 5 seeded rubies buy pack 1, so rubies fall to 0 and gold rises from 20 to 70. A
		// second try with no rubies changes nothing.
		Run("wait 1", "PackLogic.CheckGoldPurchase 1");
		Assert.Equal((0, 70), (Stored(MyGamePrefs.Total_Rubies), Stored(MyGamePrefs.Total_Gold)));
		Run("PackLogic.CheckGoldPurchase 1");
		Assert.Equal((0, 70), (Stored(MyGamePrefs.Total_Rubies), Stored(MyGamePrefs.Total_Gold)));
		// Cash pack 3 takes 40 of the 70 gold and adds 480 to the 100 cash. The labels show the
		// new totals after 2 s.
		Run("PackLogic.CheckCashPurchase 3", "wait 2");
		Assert.Equal((30, 580), (Stored(MyGamePrefs.Total_Gold), Stored(MyGamePrefs.Total_Cash)));
		Assert.Equal(new[] { "580", "30", "0" }, new[] { MenuManager.myScript.Text_Cash.text, MenuManager.myScript.Text_Gold.text, MenuManager.myScript.Text_Rubies.text });
	}

	[Fact]
	public void BuyingRubiesIsNeverPaidAndTheLabelsShowTheStoredPriceElseBuy()
	{
		BonusCollected(0);
		// A price stored under the second SKU appears on the second label, and packs with no
		// stored price read Buy. Rubies stay at 5 after the purchase check.
		PlayerPrefs.SetString(InAppPurchaseManager.allSkus[1], "$1.99");
		Load("Menu");
		Run("wait 1", "PackLogic.Puchase_Check 1", "wait 1");
		Assert.Equal(new[] { "Buy", "$1.99", "Buy", "Buy", "Buy", "Buy" }, PackLogic.myScript.Text_RubiePacks.Select(t => t.text));
		Assert.Equal(5, Stored(MyGamePrefs.Total_Rubies));
	}

	[Fact]
	public void TheDailyBonusShowsWhenDuePaysTheDaysRewardAndCloses()
	{
		// BonusCollected is not called, so the first launch finds a bonus due. Its page is open
		// with the tint on and the panel at 0, and the first day's button is green without a tick.
		Load("Menu");
		Run("wait 1");
		DailyBonusLogic bonus = DailyBonusLogic.myScript;
		GameObject tint = DailyBonus_Tween.myScript.AlphaTint;
		Assert.Equal((Page.DailyBonus, true, 0f), (At, tint.activeSelf, X(DailyBonus_Tween.myScript.Panel)));
		Assert.Same(bonus.GreenBar, bonus.ClimeBtns[0].GetComponent<Image>().sprite);
		Assert.False(bonus.RightMarks[0].activeSelf);

		// Claiming day 1 adds 100 to the seeded 100 cash and stores today as the collected day.
		// The button turns grey, the tick shows and the page closes to the menu.
		Run("DailyBonusLogic.CheckBonusValue 1", "DailyBonus_Tween.DailyBonus_Out", "wait 1");
		Assert.Equal((200, Today), (Stored(MyGamePrefs.Total_Cash), Stored(MyGamePrefs.Day_Collected)));
		Assert.Same(bonus.GryBar, bonus.ClimeBtns[0].GetComponent<Image>().sprite);
		Assert.True(bonus.RightMarks[0].activeSelf);
		Assert.Equal((Page.Menu, false, -1500f, "200"), (At, tint.activeSelf, X(DailyBonus_Tween.myScript.Panel), MenuManager.myScript.Text_Cash.text));

		// Reloading on the same day opens the menu with no bonus.
		Load("Menu");
		Run("wait 1");
		Assert.Equal((Page.Menu, false), (At, DailyBonus_Tween.myScript.AlphaTint.activeSelf));
	}

	[Fact]
	public void EnergyShowsItsCountCountsDownAndGainsAPointEachPeriod()
	{
		BonusCollected(0);
		// Energy starts at 0 of 10 with the next point 5 minutes away, so after 2.5 s the
		// countdown reads 04 : 58.
		PlayerPrefs.SetInt(MyGamePrefs.EnergyValue, 0);
		Load("Menu");
		EnergyLogic energy = EnergyLogic.myScript;
		Run("wait 2.5");
		Assert.Equal((" 0 /10", 0f, "More In : 04 : 58"), (energy.Text_LifeCount.text, energy.EnergyBar.fillAmount, energy.Text_NextLifeIn.text));
		// At 300.5 s one point has been gained: the bar fills to 1/10 and the stored value reads
		// 1.
		Run("wait 298");
		Assert.Equal((" 1 /10", 0.1f, 1), (energy.Text_LifeCount.text, energy.EnergyBar.fillAmount, Stored(MyGamePrefs.EnergyValue)));
		// Quitting stores the close time as a DateTime.ToBinary value in a string. It must be
		// within a minute of now, and the reload still shows 1.
		Run("quit");
		DateTime closed = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString(MyGamePrefs.GameClosedTime)));
		Assert.InRange((DateTime.Now - closed).TotalMinutes, 0, 1);
		Load("Menu");
		Assert.Equal(" 1 /10", EnergyLogic.myScript.Text_LifeCount.text);
	}

	[Fact]
	public void OnMenuStartTheAchievementsWhoseProgressIsMetAreUnlocked()
	{
		// Progress 5 in sniper, assault and story unlocks ACH_1 and ACH_8, no other achievement,
		// in that order.
		foreach (string key in new[] { MyGamePrefs.UnlckLevels_Sniper, MyGamePrefs.UnlckLevels_Assault, MyGamePrefs.UnlckLevels_Story })
			PlayerPrefs.SetInt(key, 5);
		Load("Menu");
		Run("wait 0.1");
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_8 }, Prime31.PlayGameServices.UnlockedAchievements);
	}

	[Fact]
	public void TheSignInLabelReadsTheConfigAtFiveSecondsAndTheServiceAtNine()
	{
		// CSignIn is static, so finally resets it to false for later tests.
		try
		{
			foreach (bool signIn in new[] { false, true })
			{
				GameConfigs2015.CSignIn = signIn;
				BonusCollected(0);
				Load("Menu");
				Text label = MenuManager.myScript.Text_GPlus;
				// At 5.2 s the label follows CSignIn. At 9.2 s it reads Sign In in both rounds.
				Run("wait 5.2");
				Assert.Equal(signIn ? "Sign Out" : "Sign In", label.text);
				Run("wait 4");
				Assert.Equal("Sign In", label.text);
			}
		}
		finally { GameConfigs2015.CSignIn = false; }
	}

	[Fact]
	public void TheSavedLanguageIsShownListedAndSetLanguageSwitchesIt()
	{
		// The language is read from the selectedLanguage key at start. The menu texts show in
		// French, and the language list equals the names of the languages enum, in order.
		PlayerPrefs.SetString("selectedLanguage", "French");
		Load("Menu");
		Run("wait 0.1");
		LanguageTextKeys texts = LanguageTextKeys.myScript;
		Assert.Equal(new[] { "Jouer", "Options", "Boutique", "Aide" }, new[] { texts.Text_Play.text, texts.Text_Options.text, texts.Text_Store.text, texts.Text_Help.text });
		Assert.Equal(Enum.GetNames(typeof(languageSetup.languages)), languageSetup.mee.languagesList);
		Run("languageSetup.setLanguage Spanish");
		Assert.Equal(("Jugar", "Tienda"), (texts.Text_Play.text, texts.Text_Store.text));
	}

	[Fact]
	public void TheCollectedObjectCountsAreStoredOnTheFirstRunAndLoadedAfter()
	{
		Load("Menu");
		Run("wait 0.1");
		// The first run stores 18 zeros. A later load reads the 18 stored counts into
		// GSConfig.objCollectList.
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));

		int[] saved = Enumerable.Range(1, 18).ToArray();
		PlayerPrefsX.SetIntArray("objCollectedCount", saved);
		Load("Menu");
		Run("wait 0.1");
		Assert.Equal(saved, GSConfig.objCollectList);
	}

	[Fact]
	public void CampsShowTheirContentOrLockFromProgressAndTheBarsColourTheUnlockedLevels()
	{
		// With sniper at 7 and assault at 6, camp 2 shows all its content and no lock, and camp 3
		// shows no content and its lock. Of the 15 sniper bars, the first 6 take the unlocked
		// colour.
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Sniper, 7);
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Assault, 6);
		Load("Menu");
		Run("wait 0.1");
		MissionsLockManager camp2 = EngineHost.FindAll<MissionsLockManager>().Single(m => m.CampaignCount == 2);
		MissionsLockManager camp3 = EngineHost.FindAll<MissionsLockManager>().Single(m => m.CampaignCount == 3);
		Assert.Equal((true, false), (camp2.UnlockedContent.All(c => c.activeSelf), camp2.LockedContent.activeSelf));
		Assert.Equal((false, true), (camp3.UnlockedContent.Any(c => c.activeSelf), camp3.LockedContent.activeSelf));
		SniperLvlBars bars = SniperLvlBars.myScript;
		Assert.Equal(Enumerable.Range(0, 15).Select(i => i < 6 ? bars.UnLockedColor : bars.LockedColor), bars.SniperBars.Select(b => b.GetComponent<Image>().color));
	}

	[Fact]
	public void TheHelpPageShowsTheHelpTextAndLegacyGuiTexturesAreSizedToTheScreen()
	{
		// Screen size is static, so it is saved here and restored in finally.
		int width = Screen.width, height = Screen.height;
		try
		{
			Screen.width = 640;
			Screen.height = 400;
			BonusCollected(0);
			Load("Menu");
			GUIFixerNew fixer = EngineHost.FindAll<GUIFixerNew>().Single();
			// On a 640 x 400 screen, a 320 x 200 texture gets a 160 x 100 inset and full-screen
			// textures take the whole 640 x 400. The text font is 640 / 55 = 11 by integer
			// division.
			fixer.MyGUITextures[0].texture.width = 320;
			fixer.MyGUITextures[0].texture.height = 200;
			Help_Tween help = Help_Tween.myScript;
			// Content is scrolled to y 300 first so that Help_In can be seen resetting it to 0.
			help.Content.transform.localPosition = new Vector3(0, 300, 0);
			Run("wait 0.1", "Help_Tween.Help_In", "wait 0.6");
			Assert.Equal((Page.HelpPage, -380f, 0f), (At, X(help.Ttl), help.Content.transform.localPosition.y));
			Assert.StartsWith("MODE :\nThe Game is split into three different Modes", help.Text_Help.text);
			Assert.Contains("CONTROLS :", help.Text_Help.text);

			Rect inset = fixer.MyGUITextures[0].pixelInset;
			Assert.Equal((160f, 100f), (inset.width, inset.height));
			Assert.Equal((640f, 400f), (fixer.FullScreenTex[0].pixelInset.width, fixer.FullScreenTex[0].pixelInset.height));
			Assert.Equal(640 / 55, fixer.Texts[0].fontSize);
		}
		finally { Screen.width = width; Screen.height = height; }
	}
}
