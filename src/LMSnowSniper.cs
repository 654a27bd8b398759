using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level manager: shows the chosen sniper, counts the kills against the level's target count
/// and completes the level (or, in a story mission, hands over to the assault stage).
/// </summary>
public class LMSnowSniper : MonoBehaviour
{
	public static LMSnowSniper myScript;
	public int SelectedLevel;
	public int SelectedGun;
	public GameObject[] Player;
	public GameObject[] WeaponCameras;
	public bool Is_Story;
	public int KilledTargets;
	// One target count per level, indexed by SelectedLevel - 1.
	public int[] LevelTargets;
	public Text Text_Targets;

	void Awake()
	{
		myScript = this;
		SelectedLevel = PlayerPrefs.GetInt(MyGamePrefs.Selected_Level);
		SelectedGun = PlayerPrefs.GetInt(MyGamePrefs.Selected_GunNo);
	}

	public void AssignLevelTask()
	{
		Player[SelectedGun - 1].SetActive(true);
		SetTargetCountToText();
	}

	public void SetTargetCountToText()
	{
		Text_Targets.text = KilledTargets + "/" + LevelTargets[SelectedLevel - 1];
	}

	public void Check_LC()
	{
		PlayerPrefs.SetInt(MyGamePrefs.TotalKills, PlayerPrefs.GetInt(MyGamePrefs.TotalKills) + 1);
		if (KilledTargets >= LevelTargets[SelectedLevel - 1])
		{
			if (MyGamePrefs.Is_StoryMission && !Is_Story)
			{
				KilledTargets = 0;
				StoryGameManager.myScript.SwitchToSniper();
			}
			else
			{
				GameManger.myScript.GameState = GameManger.MyGameState.LC_Page;
				if (MyGamePrefs.Is_EventMission)
				{
					EventLevelLocksManager.myScript.CheckEventLocks();
				}
				else
				{
					switch (MyGamePrefs.Selected_GameplayNo)
					{
					case 1:
						UnlockNext(MyGamePrefs.UnlckLevels_Sniper);
						break;
					case 2:
						UnlockNext(MyGamePrefs.UnlckLevels_Assault);
						break;
					case 3:
						UnlockNext(MyGamePrefs.UnlckLevels_Story);
						break;
					case 4:
						UnlockNext(MyGamePrefs.UnlckLevels_Base);
						break;
					}
				}
			}
		}
		// Every kill, a vehicle's too, shows on the count; after the story switch it reads 0 again.
		SetTargetCountToText();
	}

	// Camp c level n opens the next level, (c - 1) * 5 + n + 1, the number LoadLevel_* checks.
	void UnlockNext(string Key)
	{
		int Next = (MyGamePrefs.Selected_CampNo - 1) * 5 + SelectedLevel + 1;
		if (Next > PlayerPrefs.GetInt(Key))
		{
			PlayerPrefs.SetInt(Key, Next);
		}
	}
}
