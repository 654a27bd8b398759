// The typed commands of the host program: a button press (Type.Method [arg]), a key, an input axis, game
// time passing at 30 frames a second, a look at the screen, and quitting.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	/// <summary>
	/// One host frame; Wait turns seconds into steps of this length, so one second is 30 steps.
	/// </summary>
	public const float FrameTime = 1f / 30f;

	public static void Run(string line)
	{
		// At most two pieces, the command word and the rest untouched: "axis Mouse X 0.5" gives
		// "axis" and "Mouse X 0.5". A blank line yields none and is ignored.
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1].Trim() : null;
		switch (words[0])
		{
		// The key name must match a KeyCode member; the press is followed by one frame.
		case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg)); Wait(FrameTime); break;
		case "axis":
			string[] a = arg.Split(' ');
			// The last word is the value and every word before it forms the axis name, which may
			// hold spaces: "Mouse X 0.5" sets axis "Mouse X" to 0.5.
			Input.SetAxis(string.Join(" ", a.Take(a.Length - 1)), float.Parse(a[a.Length - 1], CultureInfo.InvariantCulture));
			break;
		case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
		case "show": Show(); break;
		case "quit": Application.Quit(); break;
		// Any other word is taken as Type.Method, with the rest of the line as its one argument.
		default: Press(words[0], arg); break;
		}
	}

	public static void Wait(float seconds)
	{
		// Steps are seconds divided by FrameTime, rounded: "wait 0.1" runs 3 steps. A quit request
		// stops the loop early.
		for (int i = 0; i < Math.Round(seconds / FrameTime) && !EngineHost.QuitRequested; i++) EngineHost.Step(FrameTime);
	}

	/// <summary>A button: calls the public method on the scene's component of that type.</summary>
	public static object Press(string typeAndMethod, string arg)
	{
		int dot = typeAndMethod.LastIndexOf('.');
		string typeName = typeAndMethod.Substring(0, dot), methodName = typeAndMethod.Substring(dot + 1);
		// When several components share the type name, one on an object active in the hierarchy is
		// picked first.
		Component target = EngineHost.FindAll<Component>().Where(c => c.GetType().Name == typeName)
			.OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (target == null) throw new Exception("no " + typeName + " in scene " + Application.loadedLevelName);
		// Matches by name and by parameter count: none without an argument, one with it.
		MethodInfo m = target.GetType().GetMethods().First(x => x.Name == methodName && x.GetParameters().Length == (arg == null ? 0 : 1));
		// The argument text is converted to the parameter's type in the invariant culture.
		object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
		// Rethrowing the inner exception makes the printed error the called method's own.
		try { return m.Invoke(target, args); }
		catch (TargetInvocationException e) { throw e.InnerException; }
	}

	public static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		if (MenuManager.myScript != null) Console.WriteLine("page: " + MenuManager.myScript.GameAtPage);
		else if (GameManger.myScript != null) Console.WriteLine("state: " + GameManger.myScript.GameState);
		Console.WriteLine("cash: " + PlayerPrefs.GetInt(MyGamePrefs.Total_Cash) + " gold: " + PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)
			+ " rubies: " + PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies));
		foreach (Text t in EngineHost.FindAll<Text>().Where(t => t.gameObject.activeInHierarchy))
			Console.WriteLine(t.name + ": " + t.text.Replace("\n", " "));
		// Only images filled less than fully are listed.
		foreach (Image i in EngineHost.FindAll<Image>().Where(i => i.gameObject.activeInHierarchy && i.fillAmount < 1))
			Console.WriteLine(i.name + ": fill " + i.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
	}
}
