/*
 * Checks saved progress in PlayerPrefs against fixed thresholds and reports each one that is met
 * to Play Game Services as an achievement unlock. Awake publishes the instance through a static
 * field, and Start runs the check once, so other scripts can run it again after progress changes.
 * Each condition is tested on its own, so an achievement whose threshold was already met is
 * reported again on every run.
 */
using UnityEngine;

public class AchievementUnlocker : MonoBehaviour {

	public static AchievementUnlocker myScript;

	// Use this for initialization
	void Awake ()
	{
		myScript = this;
	}

	void Start () {
		CheckAch_Unlock();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Reads only persisted values, so progress must be written to PlayerPrefs before this is
	/// called for it to count. Conditions use &gt;=, so reaching a threshold exactly is enough, for
	/// example 100 total kills.
	/// </summary>
	public void CheckAch_Unlock()
	{
		if(PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper)>=1 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault)>=1)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_1,true);
		}

		if(PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo)>=5)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_2,true);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo)>=5)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_3,true);
		}

		int SkinCount = 0;
		int SkinCount2 = 0;


		// Counts guns stored as the string "true" at indices 1 through 9 of each key array.
		for(int i=1;i<10;i++)
		{
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Sniper[i])=="true")
			{
				SkinCount += 1;
			}
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Assaults[i])=="true")
			{
				SkinCount2 += 1;
			}
		}
		if(SkinCount>=1 && SkinCount2>=1)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_4,true);
		}

		int SkinCount3 = 0;
		int SkinCount4 = 0;
		
		
		for(int i=1;i<10;i++)
		{
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Sniper[i])=="true")
			{
				SkinCount3 += 1;
			}
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Assaults[i])=="true")
			{
				SkinCount4 += 1;
			}
		}
		if(SkinCount3>=2 && SkinCount4>=2)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_5,true);
		}

		if(PlayerPrefs.GetInt(MyGamePrefs.TotalKills)>=100)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_6,true);
		}

		int SkinCount5 = 0;
		int SkinCount6 = 0;
		
		
		for(int i=1;i<10;i++)
		{
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Sniper[i])=="true")
			{
				SkinCount5 += 1;
			}
			if(PlayerPrefs.GetString(MyGamePrefs.UnlckGuns_Assaults[i])=="true")
			{
				SkinCount6 += 1;
			}
		}
		if(SkinCount5>=5 && SkinCount6>=5)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_7,true);
		}


		// All three level counters must reach the threshold; for example 12 assault, 12 sniper and
		// 9 story levels unlock ACH_8 but not ACH_9.
		if(PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault)>=5 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper)>=5 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story)>=5)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_8,true);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault)>=10 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper)>=10 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story)>=10)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_9,true);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault)>=15 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper)>=15 && PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story)>=15)
		{
			Prime31.PlayGameServices.unlockAchievement(GSConfig.ACH_10,true);
		}

	}
}
