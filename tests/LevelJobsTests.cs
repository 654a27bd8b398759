// The level jobs, each played as the player plays it: a mission chosen on the menu, the
// level reached through the Loading scene, then typed commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelJobsTests : GameTest
{
	/// <summary>Chooses the mission on the menu and plays it; with start, Task_Out puts the level in play.</summary>
	internal static void PlayFromMenu(string choice, bool start = true)
	{
		Load("Menu");
		Run("wait 1", "MenuManager." + choice, "MenuManager.Play 1", "wait 3");
		// Passing start as false leaves the level on its task page, so a test can check that page
		// before Task_Out runs.
		if (start) Run("Task_Tween.Task_Out", "wait 1");
	}

	/// <summary>
	/// Holding fire for a second kills the first enemy; AShotInTheChest shows that one tap only
	/// halves its bar.
	/// </summary>
	internal static void KillEnemy() { Run("GenericShooter_Assault.CheckFire true", "wait 1", "GenericShooter_Assault.CheckFire false"); }

	/// <summary>Turns to the armed vehicle (about 20 degrees right) and fires at it for 4 s.</summary>
	internal static void KillVehicle()
	{
		// The same turn that MouseTurnsTheCamera measures at about 20 degrees; the wait of 3 lets
		// the camera settle before firing.
		Run("axis Mouse X 0.1", "wait 0.9", "axis Mouse X 0", "wait 3", "GenericShooter_Assault.CheckFire true", "wait 4",
			"GenericShooter_Assault.CheckFire false");
	}

	/// <summary>The commands run, returning what they wrote to the log (standard output).</summary>
	internal static string Logged(params string[] commands)
	{
		TextWriter before = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The old writer is put back in finally, so a command that throws does not leave later
		// output, or later tests, writing into this StringWriter.
		try { Run(commands); }
		finally { Console.SetOut(before); }
		return log.ToString();
	}

	/// <summary>
	/// These are read anew on each use, so after a reload or retry they give the scripts of the
	/// scene now loaded.
	/// </summary>
	internal static GameManger Game { get { return GameManger.myScript; } }
	internal static string Targets { get { return LMSnowSniper.myScript.Text_Targets.text; } }
	internal static string Reason { get { return Defeat_Tween.myScript.YouWereKilled.GetComponent<Text>().text; } }
	internal static string Timer { get { return TimerScript.myScript.Text_Timer.text; } }
	/// <summary>
	/// The first child component of the first level; the level-2 test reads Levels[1] itself.
	/// </summary>
	internal static EnemyControllerAssault1 Enemy { get { return Game.Levels[0].GetComponentInChildren<EnemyControllerAssault1>(); } }
	internal static VehicleShooting Vehicle { get { return Game.Levels[0].GetComponentInChildren<VehicleShooting>(); } }

	/// <summary>The fill of the health bar on that enemy or vehicle, -1 while the bar is hidden.</summary>
	internal static float Bar(Component target)
	{
		HealthBar_Assault bar = target.GetComponent<HealthBar_Assault>();
		// -1 keeps a hidden bar apart from a shown bar whose fill is 0.
		return bar.HealthBarSystem.activeSelf ? bar.HealthBar.fillAmount : -1;
	}

	[Fact]
	public void TaskOutStartsTheChosenLevelWithTheSniperAndTargetCount()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1", false);
		Task_Tween task = Task_Tween.myScript;
		Assert.Equal("Theme_Snow1_1", Application.loadedLevelName);
		Assert.Equal(GameManger.MyGameState.TaskPage, Game.GameState);
		Assert.False(Game.Levels[0].activeSelf);
		Assert.True(task.TaskCanvas.activeSelf);

		Run("Task_Tween.Task_Out", "wait 1");
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);
		Assert.False(task.TaskCanvas.activeSelf);
		Assert.True(task.PlayAreaCanvas.activeSelf);
		// Level 1 shows only the first of the five level roots and the first of the three player
		// rigs.
		Assert.Equal(new[] { true, false, false, false, false }, Game.Levels.Select(l => l.activeSelf));
		Assert.Equal(new[] { true, false, false }, LMSnowSniper.myScript.Player.Select(p => p.activeSelf));
		Assert.Equal("0/2", Targets);
	}

	[Fact]
	public void MouseTurnsTheCameraAndZTogglesTheScope()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		Camera cam = Camera.main;
		Run("axis Mouse X 0.1", "wait 0.9", "axis Mouse X 0", "wait 3");
		// The asserted turn is 20 degrees, give or take the small range below.
		Assert.InRange(cam.transform.eulerAngles.y, 19.9f, 20.6f);

		// The first Z narrows the view to 20; the second puts it back at 40.
		Run("key Z", "wait 2.1");
		Assert.Equal(20f, cam.fieldOfView);
		Run("key Z", "wait 1.1");
		Assert.Equal(40f, cam.fieldOfView);
	}

	[Fact]
	public void AShotInTheChestDamagesTheEnemyShowsItsBarAndBlood()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		Assert.Equal(-1, Bar(Enemy));
		// The shooter's own body, on the player layer (8) that the rifle's mask leaves out, is in the line of fire.
		GameObject body = new GameObject("Body") { layer = 8 };
		body.AddComponent<BoxCollider>();
		// One unit along the camera's forward puts the box squarely on the rifle's line of fire.
		body.transform.position = Camera.main.transform.position + Camera.main.transform.forward;

		Run("GenericShooter_Assault.CheckFire true", "GenericShooter_Assault.CheckFire false", "wait 0.1");
		// 0.5 shows that the shot passed the body and one hit took half the enemy's health.
		Assert.Equal(0.5f, Bar(Enemy));
		Assert.Single(EngineHost.Objects, o => o.name == "BloodPart(Clone)");
		// The enemy is hurt, not dead, so the count is unchanged.
		Assert.Equal("0/2", Targets);
	}

	[Fact]
	public void AHitEnemyFlinchesThenDiesOnceCountedAndRemoved()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		EnemyControllerAssault1 enemy = Enemy;
		Run("GenericShooter_Assault.CheckFire true", "GenericShooter_Assault.CheckFire false");
		// State 10 follows a hit that does not kill; 100 below follows the death.
		Assert.Equal(10, enemy.Enemy_Animator.GetInteger("State"));

		KillEnemy();
		Assert.Equal(100, enemy.Enemy_Animator.GetInteger("State"));
		Assert.Equal("1/2", Targets);
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.TotalKills));
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);
		Run("wait 5");
		// Compared with == rather than Assert.Null, which checks only the reference itself.
		Assert.True(enemy.Enemy_Char == null);
	}

	[Fact]
	public void TheHitVehicleShootsBackBlowsUpAndItsKillCompletesTheLevel()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		VehicleShooting vehicle = Vehicle;
		KillEnemy();
		// The vehicle has not fired yet, so health is untouched.
		Assert.Equal(100, Game.Player_Health);

		KillVehicle();
		Assert.True(Game.Player_Health < 100);
		// The bar shows health out of 100: 72 health would give a fill of 0.72.
		Assert.Equal(Game.Player_Health / 100f, Game.Player_HealthBar.fillAmount);
		Assert.Equal(0.25f, BleedBehavior.BloodAmount);
		// The screen's blood amount goes from 0.25 to 0.35 after 2 s and to 0.6 after 3 more.
		Run("wait 2");
		Assert.Equal(0.35f, BleedBehavior.BloodAmount);
		Run("wait 3");
		Assert.Equal(0.6f, BleedBehavior.BloodAmount);
		Assert.True(vehicle.VehicleObj == null);
		Assert.All(vehicle.BlastPart, b => Assert.True(b.activeSelf));
		// The vehicle is the second of two targets, so its kill completes the level and unlocks
		// level 2.
		Assert.Equal("2/2", Targets);
		Assert.Equal(GameManger.MyGameState.LC_Page, Game.GameState);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper));
	}

	[Fact]
	public void TheEnemyWearsHealthDownThenTheLifeOfferAndItsAnswers()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		Run("wait 5");
		Assert.Equal(100, Game.Player_Health);
		// At most 30 half-second waits (15 s), stopping as soon as health falls below zero.
		for (int i = 0; i < 30 && Game.Player_Health >= 0; i++) Run("wait 0.5");
		Assert.True(Game.Player_Health < 0);
		// Health is negative, but the Image stub clamps fillAmount, so -5 / 100 is shown as 0.
		Assert.Equal(0f, Game.Player_HealthBar.fillAmount);
		Assert.True(Game.Canvas_Life2.activeSelf);
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);

		// The reward adds 30 to the health as it is, even when negative: -5 becomes 25.
		int health = Game.Player_Health;
		Run("GameManger.After_LifeVideoSuccess");
		Assert.Equal(health + 30, Game.Player_Health);
		Assert.False(Game.Canvas_Life2.activeSelf);

		// Refusing the offer reaches the defeat page after the 4 s wait.
		Run("GameManger.Call_LifeLeveFail", "wait 4");
		Assert.Equal(GameManger.MyGameState.LF_Page, Game.GameState);
		Assert.Equal("You Were Killed!", Reason);
	}

	[Fact]
	public void TheTimerRunsOutContinueAddsFifteenSecondsCloseFailsWithTimeUp()
	{
		PlayFromMenu("LoadLevel_CampSniper1 1");
		// The enemy is killed first, or it would wear the player's health down long before the 89
		// s end.
		KillEnemy();
		Run("wait 89");
		Assert.Equal("00:00", Timer);
		Assert.True(Game.Canvas_Life.activeSelf);

		Run("GameManger.OnBtn_Click Continue", "wait 5");
		Assert.False(Game.Canvas_Life.activeSelf);
		// Continue adds 15 s, and 5 s have since passed: 15 - 5 gives 00:10.
		Assert.Equal("00:10", Timer);
		// The remaining 10 s run out inside the 10.5 s wait, so the offer shows again.
		Run("wait 10.5");
		Assert.True(Game.Canvas_Life.activeSelf);

		Run("GameManger.OnBtn_Click Close", "wait 4");
		Assert.False(Game.Canvas_Life.activeSelf);
		Assert.Equal(GameManger.MyGameState.LF_Page, Game.GameState);
		Assert.Equal("Time Up!", Reason);
	}

	[Fact]
	public void TheDefeatPageThenRetryReloadsTheLevelAndMenuReturnsToTheMenu()
	{
		MenuTestHelpers.BonusCollected(0);
		PlayFromMenu("LoadLevel_CampSniper1 1");
		// Debug.Log goes to standard output, so the ad manager's line shows up in what Logged
		// captures.
		string log = Logged("GameManger.Call_LifeLeveFail", "wait 4");
		Defeat_Tween defeat = Defeat_Tween.myScript;
		Assert.Contains("AdsManager: level fail ad, level 1", log);
		Assert.False(Task_Tween.myScript.PlayAreaCanvas.activeSelf);
		Assert.True(Camera.main.GetComponent<CameraFilterPack_Color_RGB>().enabled);
		Assert.Equal(50, defeat.Ttl.GetComponent<Text>().fontSize);
		Assert.Equal(-116f, defeat.Btn_Restart.transform.localPosition.y);
		Assert.Equal("You Were Killed!", Reason);

		// Retry loads the same level scene again, which opens on its task page.
		Run("Defeat_Tween.RetryCall", "wait 3");
		Assert.Equal("Theme_Snow1_1", Application.loadedLevelName);
		Assert.Equal(GameManger.MyGameState.TaskPage, Game.GameState);

		// The level is started again and failed, so the defeat page is up when MenuCall returns to
		// the menu.
		Run("Task_Tween.Task_Out", "wait 1", "GameManger.Call_LifeLeveFail", "wait 1", "Defeat_Tween.MenuCall", "wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(MenuManager.GameInMenuState.Menu, MenuManager.myScript.GameAtPage);
	}

	[Fact]
	public void StoryMissionSwitchesToTheAssaultGunThenCompletes()
	{
		PlayFromMenu("LoadLevel_CampStory1 1");
		Assert.Equal("Theme_SnowStory1_1", Application.loadedLevelName);
		StoryGameManager story = StoryGameManager.myScript;
		KillEnemy();
		// With the sniper, the enemy ahead is killed, and then the vehicle 20 degrees right is
		// fired on for 1.5 s.
		Run("axis Mouse X 0.1", "wait 0.9", "axis Mouse X 0", "wait 3", "GenericShooter_Assault.CheckFire true", "wait 1.5",
			"GenericShooter_Assault.CheckFire false", "wait 1.5");
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);
		// The count starts again at 0/2 for the second stage, and the unlock stays at 1 because
		// the level is not finished.
		Assert.Equal("0/2", Targets);
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story));
		Assert.False(LMSnowSniper.myScript.Player[0].activeSelf);
		Assert.True(story.AssaultGuns[0].activeSelf);
		Assert.True(story.Targets2[0].activeSelf);
		Assert.Equal("30", ShowZoomValue.myScript.GetComponent<Text>().text);

		// The assault gun turns with the camera: first the stage-two vehicle, 20 degrees right, then the enemy ahead.
		Run("StoryGameManager.CheckFire true", "wait 1.5", "StoryGameManager.CheckFire false");
		Assert.Equal("1/2", Targets);
		// Turning by -0.1 for 0.9 s undoes the earlier 20-degree turn to the right.
		Run("axis Mouse X -0.1", "wait 0.9", "axis Mouse X 0", "wait 3", "StoryGameManager.CheckFire true", "wait 1", "StoryGameManager.CheckFire false");
		Assert.Equal("2/2", Targets);
		Assert.Equal(GameManger.MyGameState.LC_Page, Game.GameState);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story));
	}

	[Fact]
	public void EnemiesAimedAtTheAmmoVehicleWearItDownAndFailTheLevel()
	{
		// The unlock is raised to 2 so that level 2 can be chosen on the menu.
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Sniper, 2);
		PlayFromMenu("LoadLevel_CampSniper1 2");
		Assert.True(Game.Levels[1].activeSelf);
		VehicleHealth ammo = Game.Levels[1].GetComponentInChildren<VehicleHealth>();
		Run("wait 8");
		// After 8 s of enemy fire the ammo vehicle is down to 40 health.
		Assert.Equal(40, ammo.Health);
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);

		Run("wait 12");
		Assert.Equal(GameManger.MyGameState.LF_Page, Game.GameState);
		Assert.Equal("You Lost your Ammo Vehicle!", Reason);
		// The enemies aim only at the vehicle, so the player's health is still full when the level
		// fails.
		Assert.Equal(100, Game.Player_Health);
	}
}
