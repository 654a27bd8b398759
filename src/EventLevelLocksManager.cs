/*
 * Caches the chosen event and the saved unlock count at start, and on request raises the saved
 * count to one past the chosen event.
 */
using UnityEngine;

public class EventLevelLocksManager : MonoBehaviour
{
	public static EventLevelLocksManager myScript;
	[HideInInspector]
	public int SelectedLevel;
	[HideInInspector]
	public int UnlockedLevels;
	void Awake()
	{
		myScript = this;
	}

	void Start ()
	{
		SelectedLevel = MyGamePrefs.SelectedEventNo;
		UnlockedLevels = PlayerPrefs.GetInt (MyGamePrefs.UnlckLevels_Event);

	}

	void Update ()
	{
	}

	public void CheckEventLocks ()
	{
		// For example, SelectedLevel 3 with UnlockedLevels 3 saves 4, while SelectedLevel 2 leaves
		// it alone; UnlockedLevels is not refreshed afterwards.
		if (SelectedLevel >= UnlockedLevels) {
			PlayerPrefs.SetInt (MyGamePrefs.UnlckLevels_Event, SelectedLevel + 1);
			print (" Unlocked Level : " + PlayerPrefs.GetInt (MyGamePrefs.UnlckLevels_Event));
		}
	}
}
