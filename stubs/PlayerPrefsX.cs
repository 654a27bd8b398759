// Stand-in for the PlayerPrefsX helper (arrays in PlayerPrefs): own code written from GSConfig's calls.
// An int array is kept in PlayerPrefs as one comma-separated string.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static int[] GetIntArray(string key)
	{
		string saved = PlayerPrefs.GetString(key, "");
		if (saved == "") return new int[0];
		return Array.ConvertAll(saved.Split(','), int.Parse);
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}
}
