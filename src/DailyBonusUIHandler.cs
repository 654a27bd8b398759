using UnityEngine;

public class DailyBonusUIHandler : MonoBehaviour {

	public static DailyBonusUIHandler myScript;

	public bool Is_DialyBonusTrue;

	void Awake()
	{
		myScript = this;

		// Decided before any Start (DailyBonusLogic writes GameFirstTime in its Start): a bonus is
		// due on the first run, or a day or more after the last collection unless that day's bonus
		// is taken, the cases in which DailyBonusLogic opens a claim button.
		int Day_Diff = System.DateTime.UtcNow.DayOfYear - PlayerPrefs.GetInt(MyGamePrefs.Day_Collected);
		if(Day_Diff<0) Day_Diff += new System.DateTime(System.DateTime.UtcNow.Year-1,12,31).DayOfYear;
		Is_DialyBonusTrue = !PlayerPrefs.HasKey(MyGamePrefs.GameFirstTime) || (Day_Diff >= 1 && PlayerPrefs.GetInt(MyGamePrefs.Day_LastBonusNo) <= Day_Diff);
	}
}
