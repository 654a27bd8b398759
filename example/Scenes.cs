// The scenes as a saved Unity scene would hold them: "Menu", "Loading" and a level for any "Theme_*" name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// Builds each scene from plain objects and a SceneLoader: values the scripts need are set by hand,
/// and every other empty field is left to FillAll.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Program installs this as EngineHost's scene builder; a name that matches none of the three
	/// cases adds no objects.
	/// </summary>
	public static void Build(string name)
	{
		if (name == "Menu") Menu();
		else if (name == "Loading") SceneLoader.Add<LoadingManager>();
		else if (name.StartsWith("Theme_")) Level(name);
	}

	static void Menu()
	{
		// Rules go in before anything is filled; a key without a type name applies to a field of
		// that name on any component.
		SceneLoader s = new SceneLoader();
		s.Extras["Text_Ttl"] = s.Extras["Text_Content"] = new[] { typeof(Text) };
		s.Extras["AlphaTint"] = new[] { typeof(Image), typeof(AlphaScript) };
		s.Extras["ClimeBtns"] = new[] { typeof(Image), typeof(Button) };
		s.Extras["SniperBars"] = new[] { typeof(Image) };
		s.Extras["Btn_M_S"] = s.Extras["GunShopBtns"] = new[] { typeof(UIBtn_MainManager) };
		s.Extras["LblText"] = new[] { typeof(UILabel) };
		// Both the ClimeBtns and RightMarks arrays get 8 elements instead of the default 3.
		s.Sizes["ClimeBtns"] = s.Sizes["RightMarks"] = 8;
		s.Sizes["SniperBars"] = 15;
		s.Sizes["LblTextEN"] = 12;
		s.Sizes["Text_RubiePacks"] = 6;
		s.Inactive.Add("LoadingPage");
		s.Inactive.Add("AlphaTint");
		// With a type name, the rule reaches only PopUp_Tween's Alpha field, or a subclass's, and
		// no other field called Alpha.
		s.Inactive.Add("PopUp_Tween.Alpha");

		MenuManager menu = SceneLoader.Add<MenuManager>();
		// Values set before FillAll stay, since it fills only null strings and lists, null or
		// empty arrays, and null object fields.
		menu.LoadingPage = "Loading";
		menu.Is_NeedEscape = true;
		// These get no hand-set values; all their empty fields come from FillAll.
		foreach (Type t in new[] { typeof(Menu_Tween), typeof(Options_Tween), typeof(Store_Tween), typeof(Language_Tween),
			typeof(Audio_Tween), typeof(Help_Tween), typeof(About_Tween), typeof(Credits_Tween), typeof(GunShop_Tween),
			typeof(SniperUpgrades), typeof(AssaultUpgrade), typeof(GunShopBtnsManager), typeof(Mode_Tween), typeof(BaseM_Tween),
			typeof(Missions_Tween), typeof(EventM_Tween), typeof(Packs_Tween), typeof(PopUp_Tween), typeof(DailyBonus_Tween),
			typeof(DailyBonusUIHandler), typeof(TimerCal), typeof(AchievementUnlocker), typeof(GSConfig), typeof(languageSetup),
			typeof(LanguageTextKeys), typeof(Loading_Tween), typeof(AdsManager), typeof(GUIFixerNew) })
			new GameObject(t.Name).AddComponent(t);
		PackLogic packs = SceneLoader.Add<PackLogic>();
		packs.GoldPackPrices = new[] { 5, 10, 20, 40, 80, 150 };
		packs.GoldPackContent = new[] { 50, 110, 240, 500, 1100, 2200 };
		packs.CashPackPrices = new[] { 10, 20, 40, 80, 160, 300 };
		packs.CashPackValueContent = new[] { 100, 220, 480, 1000, 2200, 4500 };
		SceneLoader.Add<DailyBonusLogic>();
		SceneLoader.Add<EnergyLogic>().TimeForOneLifeinSec = 300;
		// Two separate lock managers, told apart by object name, with campaign counts 2 and 3.
		SceneLoader.Add<MissionsLockManager>(null, "MissionsLockManager2").CampaignCount = 2;
		SceneLoader.Add<MissionsLockManager>(null, "MissionsLockManager3").CampaignCount = 3;
		foreach (Type t in new[] { typeof(SniperLvlBars), typeof(AssaultLevelBars), typeof(StoryLvlBars) })
		{
			Component bars = new GameObject(t.Name).AddComponent(t);
			// The three types are set alike through reflection: grey when locked, green when
			// unlocked.
			t.GetField("LockedColor").SetValue(bars, new Color(0.5f, 0.5f, 0.5f));
			t.GetField("UnLockedColor").SetValue(bars, new Color(0, 1, 0));
		}
		s.FillAll();
		// Runs after FillAll, since these Text fields are placeholders it creates.
		menu.Text_Cash.text = menu.Text_Gold.text = menu.Text_Rubies.text = "0";
	}

	static void Level(string name)
	{
		SceneLoader s = new SceneLoader();
		s.Extras["WeaponCameras"] = new[] { typeof(Camera) };
		// Each of these placeholders carries an Image and an AlphaScript besides its own type.
		s.Extras["FadeImage"] = s.Extras["FadeImage2"] = s.Extras["Defeat_Tween.Alpha"] = s.Extras["TargetIcon"] = new[] { typeof(Image), typeof(AlphaScript) };
		s.Extras["Defeat_Tween.Ttl"] = s.Extras["Defeat_Tween.Text_Targets"] = new[] { typeof(Text), typeof(AlphaScript) };
		s.Extras["YouWereKilled"] = new[] { typeof(Text), typeof(TypeWriter_CS) };
		s.Extras["Canvas_Life"] = s.Extras["Canvas_Life2"] = new[] { typeof(Text) };
		s.Extras["Char_GunObj"] = s.Extras["FireObj"] = new[] { typeof(SimpleShootingScript) };
		s.Extras["VehicleWheels"] = new[] { typeof(AutoMoveAndRotate) };
		// Five elements for the per-level arrays and four for Positions and VehicleWheels; arrays
		// set by hand below keep their own length.
		s.Sizes["Levels"] = s.Sizes["CamPos2"] = s.Sizes["Targets2"] = s.Sizes["LevelTargets"] = 5;
		s.Sizes["Positions"] = s.Sizes["VehicleWheels"] = 4;
		// Placeholders for these fields start inactive.
		foreach (string f in new[] { "Canvas_Life", "Canvas_Life2", "Player", "PlayAreaCanvas", "LoadingPage", "BlastPart", "HealthBarSystem", "MuzzleFlash" })
			s.Inactive.Add(f);

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		// A scene name containing "A1_" gets the assault camera controller, and any other name
		// gets CameraController.
		bool assault = name.Contains("A1_");
		Component look = cam.AddComponent(assault ? typeof(CameraControllesAssaults) : typeof(CameraController));
		// Either controller type is set by field name through reflection: angles limited to -60 to
		// 60, sensitivity 7.5, zoom 60.
		foreach (string f in new[] { "_minXAngle", "_minYAngle" }) look.GetType().GetField(f).SetValue(look, -60f);
		foreach (string f in new[] { "_maxXAngle", "_maxYAngle" }) look.GetType().GetField(f).SetValue(look, 60f);
		foreach (string f in new[] { "sensitivityX", "sensitivityY" }) look.GetType().GetField(f).SetValue(look, 7.5f);
		look.GetType().GetField("_targetZoomVal").SetValue(look, 60);
		// Added disabled.
		cam.AddComponent<CameraFilterPack_Color_RGB>().enabled = false;
		cam.AddComponent<CamShakeEffect>();
		// The camera's own gun, a child object named "Gun".
		Gun(cam, "Gun");

		GameManger game = SceneLoader.Add<GameManger>();
		game.Player_Health = 100;
		game.Is_HealthBarNeed = true;
		LMSnowSniper lm = SceneLoader.Add<LMSnowSniper>();
		// Two kills finish each of the five levels; LMSnowSniper reads the entry at SelectedLevel
		// - 1.
		lm.LevelTargets = new[] { 2, 2, 2, 2, 2 };
		SceneLoader.Add<TimerScript>().TimerTimeInSec = 90;
		Task_Tween task = SceneLoader.Add<Task_Tween>();
		SceneLoader.Add<Defeat_Tween>();
		SceneLoader.Add<PauseManager>();
		SceneLoader.Add<AudioSource>(null, "Sounds").gameObject.AddComponent<Sounds>();
		SceneLoader.Add<Text>(null, "ShowZoomValue").gameObject.AddComponent<ShowZoomValue>().ZoomValue = 40;
		SceneLoader.Add<ZoomScript>().ZoomValue = 40;
		foreach (Type t in new[] { typeof(Loading_Tween), typeof(AdsManager), typeof(NativePopUp), typeof(ZoomSlider),
			typeof(FireStarted), typeof(EventLevelLocksManager), typeof(GUIFixerNew) })
			new GameObject(t.Name).AddComponent(t);
		Box(null, "Ground", "Ground", new Vector3(0, -2, 50), new Vector3(200, 0.2f, 200));

		// Five inactive root groups, Level1 to Level5; only Level2 gets the ammo vehicle.
		game.Levels = Enumerable.Range(1, 5).Select(i => Targets(null, "Level" + i, i == 2)).ToArray();
		if (name.Contains("Story"))
		{
			StoryGameManager story = SceneLoader.Add<StoryGameManager>();
			// Three assault gun holders under the camera, each with a gun child, deactivated
			// afterwards; GunObj holds those guns' objects.
			story.AssaultGuns = Enumerable.Range(1, 3).Select(i => Point(cam, "AssaultGun" + i, 0)).ToArray();
			story.GunObj = story.AssaultGuns.Select(g => Gun(g, "GunObj").gameObject).ToArray();
			foreach (GameObject g in story.AssaultGuns) g.SetActive(false);
			story.Targets2 = Enumerable.Range(1, 5).Select(i => Targets(null, "Targets2_" + i, false)).ToArray();
		}
		// Runs once every hand-built object exists, so their empty fields get placeholders too.
		s.FillAll();
		// These lines use placeholders FillAll has just made, so they must follow it; the pause
		// manager's play-area canvas becomes the task tween's.
		EngineHost.FindAll<PauseManager>().First().Canvas_PlayArea = task.PlayAreaCanvas;
		EngineHost.FindAll<Defeat_Tween>().First().Ttl.GetComponent<Text>().text = "Mission Failed";
		game.Canvas_Life.GetComponent<Text>().text = "Time Up! Continue for 15 more seconds?";
		game.Canvas_Life2.GetComponent<Text>().text = "You are hurt! Continue with 30 more health?";
		// Every fade script, placeholders' included, fades up to full alpha.
		foreach (AlphaScript a in EngineHost.FindAll<AlphaScript>()) a.AlphaValue = 1;
	}

	// A gun: a ray from its object along its forward axis, fired through its trigger.
	static GenericShooter_Assault Gun(GameObject parent, string name)
	{
		RayCastFire_Assault ray = SceneLoader.Add<RayCastFire_Assault>(parent, name);
		ray.inaccuracy = 0.005f;
		ray.mask.value = ~(1 << 8); // every layer but the player's own (8)
		// The trigger sits on the gun's own object, so its broadcast "fire" messages reach the ray
		// script there.
		GenericShooter_Assault trigger = ray.gameObject.AddComponent<GenericShooter_Assault>();
		trigger.FireRate = 0.25f;
		trigger.ZoomMiltiplier = 30;
		return trigger;
	}

	// A level's targets, inactive until chosen: an assault enemy in the line of fire and an armed vehicle to the
	// right; with ammo, the enemy aims at an ammo vehicle instead of the player.
	static GameObject Targets(GameObject parent, string name, bool ammo)
	{
		GameObject level = new GameObject(name);
		// Inactive from the start, so none of its children are active in the hierarchy until the
		// group is switched on.
		level.SetActive(false);

		EnemyControllerAssault1 enemy = SceneLoader.Add<EnemyControllerAssault1>(level, "Enemy");
		enemy.gameObject.AddComponent<EnemyShootEffectAssalut>().HealthEffect = 40;
		enemy.gameObject.AddComponent<HealthBar_Assault>();
		// The enemy stands 20 ahead of the group, and its character 10 further, 30 in all.
		enemy.transform.localPosition = new Vector3(0, 0, 20);
		enemy.Health = 100;
		enemy.AnimParameter = "State";
		enemy.speed = 2;
		enemy.PlaceChangeTime = 5;
		enemy.EffectTimes = 3;
		enemy.Head_Value = 100; enemy.ChestValue = 50; enemy.Hand_Value = 25; enemy.Leg_Value = 25;
		ShootingEnemyDetails details = SceneLoader.Add<ShootingEnemyDetails>(enemy.gameObject, "Enemy_Char");
		details.Health = 100;
		details.transform.localPosition = new Vector3(0, 0, 10);
		enemy.Enemy_Char = details.gameObject;
		enemy.Enemy_Animator = details.gameObject.AddComponent<Animator>();
		// A bone chain, Hips, Spine, Spine1, Spine2 and Neck, under the character, with the chest
		// box on Hips and the head box one unit above Neck.
		GameObject hips = new GameObject("Hips");
		hips.transform.SetParent(details.transform, false);
		Box(hips, "Chest", "ChestNew1", Vector3.zero, new Vector3(1, 1.2f, 0.6f));
		GameObject bone = hips;
		foreach (string b in new[] { "Spine", "Spine1", "Spine2", "Neck" })
		{
			GameObject next = new GameObject(b);
			next.transform.SetParent(bone.transform, false);
			bone = next;
		}
		Box(bone, "Head", "Head3", new Vector3(0, 1, 0), new Vector3(0.5f, 0.5f, 0.5f));
		// Waypoints along the enemy's forward axis at 10, 0, -5 and -10.
		enemy.Point_Start = Point(enemy.gameObject, "Point_Start", 10);
		enemy.Point_Second = Point(enemy.gameObject, "Point_Second", 0);
		enemy.Point_Third = Point(enemy.gameObject, "Point_Third", -5);
		enemy.Point_4th = Point(enemy.gameObject, "Point_4th", -10);
		HealthBar_Assault bar = enemy.GetComponent<HealthBar_Assault>();
		// The bar system starts inactive, with a HealthBar image under it.
		bar.HealthBarSystem = new GameObject("HealthBarSystem");
		bar.HealthBarSystem.transform.SetParent(enemy.transform, false);
		bar.HealthBarSystem.SetActive(false);
		bar.HealthBar = SceneLoader.Add<Image>(bar.HealthBarSystem, "HealthBar");

		VehicleShooting vehicle = SceneLoader.Add<VehicleShooting>(level, "Vehicle");
		vehicle.gameObject.AddComponent<EnemyShootEffect>().HealthEffect = 10;
		vehicle.gameObject.AddComponent<HealthBar_Assault>();
		// 15 to the right of the group and 40 ahead.
		vehicle.transform.localPosition = new Vector3(15, 0, 40);
		vehicle.Health = 100;
		vehicle.HealthEffect = 25;
		vehicle.speed = 3;
		vehicle.StartDelay = 1;
		vehicle.PlaceChangeTime = 3;
		vehicle.VehicleObj = Box(vehicle.gameObject, "VehicleObj", "VehicleBeast", Vector3.zero, new Vector3(3, 2, 5));
		// Four points at x 0, -4, 0 and 4, named Positions[0] to Positions[3].
		vehicle.Positions = new[] { 0, -4, 0, 4 }.Select((x, i) => Point(vehicle.gameObject, "Positions[" + i + "]", 0, x)).ToArray();

		if (ammo)
		{
			VehicleHealth target = SceneLoader.Add<VehicleHealth>(level, "AmmoVehicle");
			target.transform.localPosition = new Vector3(-5, 0, 15);
			target.Health = 100;
			target.HealthEffect = 20;
			// With ammo, the enemy takes the ammo vehicle as its new target.
			enemy.Is_ChangeTarget = true;
			enemy.NewTarget = target.gameObject;
		}
		return level;
	}

	/// <summary>
	/// A bare marker at (x, 0, z) local to parent; parent must not be null.
	/// </summary>
	static GameObject Point(GameObject parent, string name, float z, float x = 0)
	{
		GameObject p = new GameObject(name);
		p.transform.SetParent(parent.transform, false);
		p.transform.localPosition = new Vector3(x, 0, z);
		return p;
	}

	/// <summary>
	/// A box collider on a new object; with a null parent the object is a root.
	/// </summary>
	static GameObject Box(GameObject parent, string name, string tag, Vector3 position, Vector3 size)
	{
		BoxCollider box = SceneLoader.Add<BoxCollider>(parent, name);
		box.tag = tag;
		box.size = size;
		box.transform.localPosition = position;
		return box.gameObject;
	}
}
