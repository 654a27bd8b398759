// Base of every test: a fresh engine, empty in-memory PlayerPrefs and the game's statics as a new start of the
// program has them; the scenes come from the host's own builder, and the tests drive them as the host does.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		EngineHost.Reset();
		EngineHost.SceneBuilder = Scenes.Build;
		MyGamePrefs.Is_EventMission = MyGamePrefs.Is_StoryMission = false;
		MyGamePrefs.Selected_ModeNo = MyGamePrefs.Selected_CampNo = MyGamePrefs.Selected_GameplayNo = 0;
		MyGamePrefs.WhatToShow = MyGamePrefs.SelectedEventNo = MyGamePrefs.SpriteNo = 0;
		Defeat_Tween.DefeatCountNo = 0;
		Prime31.PlayGameServices.UnlockedAchievements.Clear();
		GSConfig.objCollectList = new int[18];
		GameVar.GameControlles = 1;
		Random.InitState(1);
	}

	/// <summary>Typed commands, as the host takes them.</summary>
	protected static void Run(params string[] commands)
	{
		foreach (string c in commands) Commands.Run(c);
	}

	protected static void Load(string scene) { EngineHost.LoadScene(scene); }
}
