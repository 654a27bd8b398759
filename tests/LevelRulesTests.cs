// The rules the level jobs rest on: camera clamps and zoom, damage by tag, the enemy's and the vehicle's
// routes, the progress a completed level saves, the timer, the defeat reasons and the third-defeat offer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelJobsTests;

public class LevelRulesTests : GameTest
{
	/// <summary>Loads a level scene as the Loading scene would and starts level n (Task_Out).</summary>
	static void StartLevel(string scene = "Theme_Snow1_1", int level = 1)
	{
		// The gun numbers are set for both kinds of gun so either scene finds a selection.
		// Task_Out ends the opening page; the timer test shows play time only starts counting
		// after it.
		PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, level);
		PlayerPrefs.SetInt(MyGamePrefs.Selected_GunNo, 1);
		PlayerPrefs.SetInt(MyGamePrefs.SelectedAssault_GunNo, 1);
		Load(scene);
		Run("Task_Tween.Task_Out", "wait 1");
	}

	/// <summary>
	/// Holds the given mouse axes for 0.9 s and then zeroes them, so the turn depends on x, y and
	/// that fixed time and does not drift on.
	/// </summary>
	static void Aim(float x, float y) { Run("axis Mouse X " + x, "axis Mouse Y " + y, "wait 0.9", "axis Mouse X 0", "axis Mouse Y 0"); }

	// Every control is fed at once (mouse, tilt, a drag of a screen right and down); each reads only its own.
	[Theory]
	[InlineData("Theme_Snow1_1", 1, 60f, -60f)]
	[InlineData("Theme_SnowA1_1", 1, 60f, -60f)]
	[InlineData("Theme_Snow1_1", 2, 63f, -57f)]
	[InlineData("Theme_SnowA1_1", 2, 63f, -57f)]
	[InlineData("Theme_Snow1_1", 3, 63f, -57f)]
	[InlineData("Theme_SnowA1_1", 3, 63f, -57f)]
	public void TheCameraTurnIsClampedForEachControl(string scene, int control, float turn, float tilt)
	{
		// From the same inputs, control 1 ends at 60 and -60 while controls 2 and 3 end at 63 and
		// -57, so each scheme reads only its own input and clamps at its own limits.
		GameVar.GameControlles = control;
		StartLevel(scene);
		Input.SetAxis("Mouse X", 10);
		Input.SetAxis("Mouse Y", -10);
		Input.acceleration = new Vector3(2, -2, 0);
		// The touch starts at 640,400 and moves a full screen right while y falls by a full screen
		// height, far past any clamp.
		Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(640, 400) });
		Run("wait 0.1");
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(640 + Screen.width, 400 - Screen.height) });
		Run("wait 5");

		// The test uses whichever camera script the scene carries. Casting the first to object
		// makes ?? test a plain reference, and dynamic reads rotationX and rotationY by name from
		// either type.
		dynamic look = (object)Camera.main.GetComponent<CameraController>() ?? Camera.main.GetComponent<CameraControllesAssaults>();
		Assert.Equal(turn, (float)look.rotationX);
		Assert.Equal(tilt, (float)look.rotationY);
		// The camera's forward must match a pitch of -tilt and a yaw of turn, so the stored angles
		// are the ones actually applied to the view.
		Assert.InRange(Vector3.Distance(Camera.main.transform.forward, Quaternion.Euler(-tilt, turn, 0) * Vector3.forward), 0f, 0.002f);
	}

	[Theory]
	[InlineData("Theme_Snow1_1", "CameraController.ZoomCamera")]
	[InlineData("Theme_SnowA1_1", "CameraControllesAssaults.ZoomCamera")]
	public void ZoomTogglesBetweenTheScopeAnd40AndTheViewEasesThere(string scene, string zoomButton)
	{
		StartLevel(scene);
		Camera cam = Camera.main;
		// Z eases the view over time: about 50 after 0.5 s, 21 to 22 after 1.9 s, and settled at
		// exactly 60 minus ZoomValue after 2.1 s.
		Run("key Z", "wait 0.5");
		Assert.InRange(cam.fieldOfView, 49.9f, 50.1f);
		Run("wait 1.4");
		Assert.InRange(cam.fieldOfView, 21f, 22f);
		Run("wait 0.2");
		Assert.Equal(60f - ZoomScript.myScript.ZoomValue, cam.fieldOfView);

		// The first press of the zoom button settles on 40 within 1.1 s, and the second press
		// returns to 20 within 2.1 s.
		Run(zoomButton, "wait 1.1");
		Assert.Equal(40f, cam.fieldOfView);
		Run(zoomButton, "wait 2.1");
		Assert.Equal(20f, cam.fieldOfView);
	}

	// One shot after aiming; bars read -1 while hidden. The chest takes the controller's ChestValue (50 of 100),
	// the head 75, the vehicle its own HealthEffect (25 of 100); a hit enemy or the ground starts the fire.
	[Theory]
	[InlineData("ChestNew1", 0f, 0f, 0f, "BloodPart(Clone)", 0.5f, -1f, 0, true)]
	[InlineData("Head3", 0f, 0.014f, 3.9f, "BloodPart(Clone)", 0.25f, -1f, 1, true)]
	[InlineData("VehicleBeast", 0.1f, 0f, 5.5f, "BulletShot", -1f, 0.75f, 0, false)]
	[InlineData("Ground", 0f, -0.05f, 1f, "impactSnowPart(Clone)", -1f, -1f, 0, true)]
	public void AHitDamagesByTheTagItMeets(string tag, float x, float y, float settle, string impact, float enemyBar, float vehicleBar,
		int headshots, bool fireStarted)
	{
		StartLevel();
		// x and y steer the gun, and settle waits for the scene to bring the target under the
		// crosshair. The raycast checks that the aim holds before firing, so a miss fails on the
		// tag and not on the damage checks.
		Aim(x, y);
		Run("wait " + settle);
		RayCastFire_Assault gun = RayCastFire_Assault.myScript;
		Assert.True(Physics.Raycast(new Ray(gun.transform.position, gun.transform.forward), out RaycastHit aimed, gun.range));
		Assert.Equal(tag, aimed.transform.tag);
		// One press and one release fire a single shot.
		Run("GenericShooter_Assault.CheckFire true", "GenericShooter_Assault.CheckFire false");

		// Exactly one impact object with the expected name must exist: blood for the enemy,
		// BulletShot for the vehicle and a snow burst for the ground.
		Assert.Single(EngineHost.Objects, o => o.name == impact);
		// The chest leaves 0.5, and the head leaves 0.25 and saves one headshot. The vehicle
		// leaves 0.75. The bar of the target that was not hit stays hidden at -1.
		Assert.Equal(enemyBar, Bar(Enemy));
		Assert.Equal(vehicleBar, Bar(Vehicle));
		Assert.Equal(headshots, PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo));
		Assert.Equal(fireStarted, FireStarted.myScript.Is_FireStarted);
		// No single hit destroys a target, so the count stays at 0 of 2.
		Assert.Equal("0/2", Targets);
	}

	// A hit that takes health to exactly 0 offers the life too, from the enemy (40: 20 to 41) and the vehicle (10: 5 to 11).
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AHitThatLeavesNoHealthOffersALife(bool vehicle)
	{
		StartLevel();
		// Seeding with 5 before health is drawn, and again before the hit, replays the same random
		// sequence. The hit's damage then equals the health just set, so exactly 0 is left.
		Random.InitState(5);
		Game.Player_Health = vehicle ? Random.Range(5, 12) : Random.Range(20, 42);
		Random.InitState(5);
		if (vehicle) Vehicle.GetComponent<EnemyShootEffect>().ApplyEffect();
		else
		{
			// This ApplyEffect is a coroutine. Draining it with MoveNext runs all of its steps at
			// once, without engine frames, and ignores what it yields.
			IEnumerator hit = Enemy.GetComponent<EnemyShootEffectAssalut>().ApplyEffect();
			while (hit.MoveNext()) { }
		}
		Assert.Equal(0, Game.Player_Health);
		Assert.True(Game.Canvas_Life2.activeSelf);
	}

	[Fact]
	public void TheEnemyRunsStopsAndShootsAtEachPointAndReachingTheLastFailsTheLevel()
	{
		StartLevel();
		// The waits add up to these checks: at 1.5 s the enemy runs near z 25 without firing; at
		// 5.5 s it stands on Point_Second and fires; at 10.5 s it runs again between z 15.5 and
		// 19.5; at 13.5 s it is on Point_Third and play goes on.
		EnemyControllerAssault1 enemy = Enemy;
		GameObject flash = enemy.Char_GunObj.GetComponent<SimpleShootingScript>().MuzzleFlash;
		Run("wait 1.5");
		Assert.InRange(enemy.Enemy_Char.transform.position.z, 24f, 26f);
		Assert.False(flash.activeSelf);
		Run("wait 4");
		Assert.Equal(enemy.Point_Second.transform.position, enemy.Enemy_Char.transform.position);
		Assert.True(flash.activeSelf);
		Run("wait 5");
		Assert.InRange(enemy.Enemy_Char.transform.position.z, 15.5f, 19.5f);
		Assert.False(flash.activeSelf);
		Run("wait 3");
		Assert.Equal(enemy.Point_Third.transform.position, enemy.Enemy_Char.transform.position);
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);

		// Staying at the last point brings up the failure page by 20.5 s, and its reason text
		// appears 3 s later.
		Run("wait 7");
		Assert.Equal(GameManger.MyGameState.LF_Page, Game.GameState);
		Run("wait 3");
		Assert.Equal("Enemy Reached his Target Place!", Reason);
	}

	[Fact]
	public void TheVehicleDrivesItsPositionsOneTwoThreeTwoOne()
	{
		StartLevel();
		// The enemy is killed first so that its route, which fails the level at about 20.5 s,
		// cannot end play before the last check at 23.8 s.
		KillEnemy();
		VehicleShooting vehicle = Vehicle;
		List<int> stops = new List<int>();
		// Checks fall at 2.3, 6.3, 10.8, 15.3, 19.3 and 23.8 s. Each records the index of the
		// position the vehicle sits on. If two positions share a place it takes the later one, and
		// it records -1 while the vehicle is between positions.
		foreach (float wait in new[] { 2.3f, 4f, 4.5f, 4.5f, 4f, 4.5f })
		{
			Run("wait " + wait);
			stops.Add(System.Array.FindLastIndex(vehicle.Positions, p => p.transform.localPosition == vehicle.VehicleObj.transform.localPosition));
		}
		Assert.Equal(new[] { 1, 2, 3, 2, 1, 2 }, stops);
	}

	// gameplay 1 sniper, 2 assault, 3 story, 4 base; with an event number the event key instead. Only that key
	// changes, to (camp - 1) * 5 + level + 1 (the event: its number + 1) when that is higher.
	[Theory]
	[InlineData(1, 1, 1, 0, 1, 2)]
	[InlineData(2, 2, 3, 0, 5, 9)]
	[InlineData(3, 3, 1, 0, 20, 20)]
	[InlineData(4, 1, 5, 0, 1, 6)]
	[InlineData(1, 1, 1, 2, 2, 3)]
	[InlineData(1, 1, 1, 1, 3, 3)]
	public void ACompletedLevelRaisesTheProgressOfItsMode(int gameplay, int camp, int level, int eventNo, int stored, int expected)
	{
		// The keys are ordered as gameplay 1 to 4 and then the event, so keys[gameplay - 1] is the
		// mode's key. Examples: gameplay 2, camp 2, level 3 gives 5 + 3 + 1 = 9, which is over 5;
		// gameplay 3, camp 3, level 1 gives 12, below 20, so 20 stays; event 1 gives 2, below the
		// stored 3, so 3 stays.
		string[] keys = { MyGamePrefs.UnlckLevels_Sniper, MyGamePrefs.UnlckLevels_Assault, MyGamePrefs.UnlckLevels_Story,
			MyGamePrefs.UnlckLevels_Base, MyGamePrefs.UnlckLevels_Event };
		string key = eventNo > 0 ? MyGamePrefs.UnlckLevels_Event : keys[gameplay - 1];
		PlayerPrefs.SetInt(key, stored);
		MyGamePrefs.Selected_GameplayNo = gameplay;
		MyGamePrefs.Selected_CampNo = camp;
		MyGamePrefs.Is_EventMission = eventNo > 0;
		MyGamePrefs.SelectedEventNo = eventNo;
		StartLevel("Theme_Snow1_1", level);
		// Killing both targets completes the level, and the progress is written then.
		KillEnemy();
		KillVehicle();

		Assert.Equal(GameManger.MyGameState.LC_Page, Game.GameState);
		Assert.Equal(expected, PlayerPrefs.GetInt(key));
		// Every other key must still be absent, which shows that a completed level writes only its
		// own mode's key.
		Assert.All(keys.Where(k => k != key), k => Assert.False(PlayerPrefs.HasKey(k)));
	}

	[Fact]
	public void TheTimerCountsOnlyInPlayAndHoldStopsItForGood()
	{
		// The scene is loaded without StartLevel so the timer can be read before Task_Out. Three
		// seconds on the opening page leave 01:30 untouched, and 2.5 s of play take it to 01:28.
		PlayerPrefs.SetInt(MyGamePrefs.Selected_Level, 1);
		PlayerPrefs.SetInt(MyGamePrefs.Selected_GunNo, 1);
		Load("Theme_Snow1_1");
		Run("wait 3");
		Assert.Equal("01:30", Timer);
		Run("Task_Tween.Task_Out", "wait 2.5");
		Assert.Equal("01:28", Timer);

		// Hold_LF freezes the timer. Continue adds 15 s (01:28 becomes 01:43) and returns to play,
		// yet the next 2 s still leave the timer unchanged.
		Run("TimerScript.Hold_LF", "wait 2");
		Assert.Equal("01:28", Timer);
		Run("GameManger.OnBtn_Click Continue", "wait 2");
		Assert.Equal("01:43", Timer);
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);
	}

	[Theory]
	[InlineData(1, "You Lost Enemy!")]
	[InlineData(2, "You Lost Tatget!")]
	[InlineData(3, "You Were Killed!")]
	[InlineData(4, "Time Up!")]
	[InlineData(5, "Enemy Reached his Target Place!")]
	[InlineData(6, "You Lost your Ammo Vehicle!")]
	public void TheDefeatPageTypesTheReasonOfItsCount(int count, string reason)
	{
		StartLevel();
		// DefeatCount picks the reason, from 1 (lost enemy) to 6 (lost ammo vehicle). The reason
		// is not complete 1.5 s after Defeat_In and is complete 2 s later, so it is typed out over
		// time.
		Defeat_Tween.myScript.DefeatCount = count;
		Run("Defeat_Tween.Defeat_In", "wait 1.5");
		Assert.Equal(GameManger.MyGameState.LF_Page, Game.GameState);
		Assert.NotEqual(reason, Reason);
		Run("wait 2");
		Assert.Equal(reason, Reason);
	}

	[Fact]
	public void FromTheThirdDefeatOnTheUnlockAllOfferShowsAndAnswersUnpaid()
	{
		// Sniper progress is stored as 1 so the later check can show that the offer unlocked
		// nothing.
		PlayerPrefs.SetInt(MyGamePrefs.UnlckLevels_Sniper, 1);
		StartLevel();
		List<bool> offered = new List<bool>();
		for (int i = 0; i < 4; i++)
		{
			// Each round fails the level and reads the log for the offer. It then retries and
			// dismisses the opening page, so the next round starts from play. Only the third and
			// fourth failures log the offer.
			offered.Add(Logged("GameManger.Call_LifeLeveFail", "wait 1").Contains("NativePopUp: unlock all levels offered"));
			Run("Defeat_Tween.RetryCall", "wait 3", "Task_Tween.Task_Out", "wait 1");
		}
		Assert.Equal(new[] { false, false, true, true }, offered);
		// Sniper progress stays at 1 and no assault key appears, so answering the offer without
		// payment grants nothing.
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper));
		Assert.False(PlayerPrefs.HasKey(MyGamePrefs.UnlckLevels_Assault));
		Assert.Equal(GameManger.MyGameState.InGamePlay, Game.GameState);
	}
}
