/*
 * Holds the PlayerPrefs key names shared by the game's scripts, plus static fields that carry
 * choices between scripts during the current run. Other classes read and write saved values
 * through these names, so two scripts agree on a value by using the same field. Changing a key
 * string leaves any data saved under the old string unread.
 */
using UnityEngine;

public class MyGamePrefs : MonoBehaviour {

	public static string Game1stTime = "Game1stTime1";

	public static string Total_Cash = "Total_CashA";
	public static string Total_Gold = "Total_GoldB";
	public static string Total_Rubies = "Total_RubiesC";

	public static string Selected_Mode = "Selected_ModeD";

	/// <summary>
	/// The static int and bool fields are not written to PlayerPrefs anywhere in this class, so
	/// they keep their values only in memory.
	/// </summary>
	public static int Selected_ModeNo;
	
	//------------------------------------For Snow Theme
	
	public static string Selected_Theme = "Selected_ThemeE";
	
	public static string Selected_Level = "Selected_LevelF";
	
	public static int Selected_CampNo;
	
	public static int Selected_GameplayNo;
	
	public static string Selected_ThemeNo = "Selected_ThemeGGE";
	
	public static string Selected_GunNo = "Selected_GunNoH";
	
	public static string SelectedAssault_GunNo = "SelectedAssault_GunNoH";
	
	public static string Total_Lives = "Total_LivesG";
	
	public static string UnlckLevels_Base = "UnlckLevels_BaseH";
	
	public static string UnlckLevels_Sniper = "UnlckLevels_SniperI";

	public static string UnlckLevels_Assault = "UnlckLevels_AssaultJ";
	
	public static string UnlckLevels_Story = "UnlckLevels_StoryK";
	
	public static string UnlckLevels_Event = "UnlckLevels_EventL";
	
	/// <summary>
	/// Ten keys, one per gun; AchievementUnlocker reads each one and counts a gun as owned when the
	/// stored string is "true".
	/// </summary>
	public static string[] UnlckGuns_Sniper = {
		
		"UnlckGuns_Sniper1",
		
		"UnlckGuns_Sniper2",
		
		"UnlckGuns_Sniper3",
		
		"UnlckGuns_Sniper4",
		
		"UnlckGuns_Sniper5",
		
		"UnlckGuns_Sniper6",
		
		"UnlckGuns_Sniper7",
		
		"UnlckGuns_Sniper8",
		
		"UnlckGuns_Sniper9",
		
		"UnlckGuns_Sniper10"
		
	};

	public static string[] UnlckGuns_Assaults = {
		
		"UnlckGuns_Assaults1",
		
		"UnlckGuns_Assaults2",
		
		"UnlckGuns_Assaults3",
		
		"UnlckGuns_Assaults4",
		
		"UnlckGuns_Assaults5",
		
		"UnlckGuns_Assaults6",
		
		"UnlckGuns_Assaults7",
		
		"UnlckGuns_Assaults8",
		
		"UnlckGuns_Assaults9",
		
		"UnlckGuns_Assaults10"
		
	};

	
	/// <summary>
	/// Fifteen keys, so callers can index from 0 up to 14.
	/// </summary>
	public static string[] StarCount_Sniper = {
		
		"StarCount_Sniper1",
		
		"StarCount_Sniper2",
		
		"StarCount_Sniper3",
		
		"StarCount_Sniper4",
		
		"StarCount_Sniper5",
		
		"StarCount_Sniper6",
		
		"StarCount_Sniper7",
		
		"StarCount_Sniper8",
		
		"StarCount_Sniper9",
		
		"StarCount_Sniper10",
		
		"StarCount_Sniper11",
		
		"StarCount_Sniper12",
		
		"StarCount_Sniper13",
		
		"StarCount_Sniper14",
		
		"StarCount_Sniper15"
		
	};

	public static string Selected_Language = "Selected_Language1";
	//----------------------------------GamePlay Stuff
	public static string MuteState = "SoundState1";
	public static string SoundValue = "SoundValue1";
	public static string MusicValue = "MusicValue2";
	/// <summary>
	/// EnergyLogic seeds this to 10 when it is absent and saves each point gained here.
	/// </summary>
	public static string EnergyValue = "EnergyValueA";
	public static string GameStartTime = "GameStartTimeA";
	/// <summary>
	/// Holds DateTime.ToBinary text written on quit and parsed on the next launch.
	/// </summary>
	public static string GameClosedTime = "GameClosedTimeA";
	public static string TtlTimeToFill = "TtlTimeToFillA";
	public static string Is_Rated = "Is_Ratedd";
	public static string Is_Shared = "Is_Sharedd";
	public static string HeadshotsNo = "HeadshotsNoA";
	public static string TotalKills = "TotalKillsB";

	/// <summary>
	/// DailyBonusLogic stores day-of-year numbers under these two keys and compares them to find
	/// how many days have passed since the last claim.
	/// </summary>
	public static string Day_Opened = "Day_OpenedA";
	public static string Day_Collected = "Day_CollectedB";
	/// <summary>
	/// This is a different key from Game1stTime above; DailyBonusLogic tests only whether this key
	/// exists.
	/// </summary>
	public static string GameFirstTime = "GameFirstTime";
	public static string Day_LastBonusNo = "Day_LastBonusNoA";

	public static string Is_RewardShared = "Is_RewardShared";
	public static bool Is_EventMission;
	/// <summary>
	/// StoryGameManager sets this to true in its Awake.
	/// </summary>
	public static bool Is_StoryMission;
	
	//--------------------------Generic

	public static int SpriteNo;
	public static int WhatToShow;
	public static int Selected_BaseCampNo;
	public static int Selected_SniperCampNo;
	public static int SelectedEventNo;
	
}
