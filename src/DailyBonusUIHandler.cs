using UnityEngine;

public class DailyBonusUIHandler : MonoBehaviour {

	public static DailyBonusUIHandler myScript;

	public bool Is_DialyBonusTrue;

	void Awake()
	{
		myScript = this;

		// Decided before any Start (DailyBonusLogic writes GameFirstTime in its Start): a bonus is
		// due on the first run, or 1 to 7 days after the last collection, the cases in which
		// DailyBonusLogic opens a claim button.
		int Day_Diff = System.DateTime.UtcNow.DayOfYear - PlayerPrefs.GetInt(MyGamePrefs.Day_Collected);
		Is_DialyBonusTrue = !PlayerPrefs.HasKey(MyGamePrefs.GameFirstTime) || (Day_Diff >= 1 && Day_Diff <= 7);
	}
}
