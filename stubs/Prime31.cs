// Stand-in for the Prime31 Play Game Services plugin (sign-in and achievements) and for the Google
// in-app billing plugin GoogleIAB: own code written from the callers in src/. Nobody ever signs in and
// nothing is ever bought.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		public static List<string> UnlockedAchievements = new List<string>();

		public static bool isSignedIn()
		{
			return false;
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			UnlockedAchievements.Add(achievementId);
			Debug.Log("PlayGameServices: achievement unlocked " + achievementId);
		}
	}
}

public static class GoogleIAB
{
	// Billing stand-in: always answers unpaid, so nothing is bought.
	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB: purchase of " + sku + " not paid");
	}
}
