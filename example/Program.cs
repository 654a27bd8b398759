// The host program: does Unity's part for the game's scripts. It builds the scenes (Scenes), runs the frame
// loop and takes the player's input as typed commands (Commands), one a line on standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.json");
		EngineHost.SceneBuilder = Scenes.Build;
		EngineHost.LoadScene("Menu");
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			try { Commands.Run(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
		if (!EngineHost.QuitRequested) Application.Quit();
	}
}
