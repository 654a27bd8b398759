/*
 * Holds the game state that the camera scripts check and moves play from the task page into the
 * selected level. It also opens and closes the two life canvases and applies their rewards to
 * health or the timer.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameManger : MonoBehaviour
{
		public static GameManger myScript;
		public bool Is_Test;

		public int Player_Health;
		public Image Player_HealthBar;
		
		public GameObject LevelTaskObj;
		public GameObject LevelTaskCamera;
		public GameObject[] Levels;
		public int SelectedLevel;
		
		public bool Is_HealthBarNeed;
		
		public GameObject Canvas_Life;
		public GameObject Canvas_Life2;
		
		public enum MyGameState {TaskPage,InGamePlay,PausePage,LC_Page,LF_Page,ExitPage};
		public MyGameState GameState;

		void Awake ()
		{
				myScript = this;
				GameState = MyGameState.TaskPage;
		}

		void Start ()
		{
				if (!Is_Test) {
						// When Is_Test is set, the level set in the Inspector is used instead of
						// the saved one.
						SelectedLevel = PlayerPrefs.GetInt (MyGamePrefs.Selected_Level);
				}
				AdsManager.myScript.IngameAd (SelectedLevel);
		}

		void Update ()
		{
				if (Is_HealthBarNeed) {
						// Dividing by 100f keeps the result fractional, so health 75 fills 0.75 of
						// the bar.
						Player_HealthBar.fillAmount 	= Player_Health / 100f;
				}
		}
		public void AssignLevel ()
		{
				GameState = MyGameState.InGamePlay;
				LevelTaskObj.SetActive (false);
				LevelTaskCamera.SetActive (false);
				// Levels are numbered from 1, so level 1 activates index 0, and a level of 0 or
				// above the array length throws.
				Levels [SelectedLevel - 1].SetActive (true);
				LMSnowSniper.myScript.AssignLevelTask ();
		}

		public void Call_AddLife ()
		{
				Canvas_Life.SetActive (true);
		}

		public void Call_AskLife2 ()
		{
				Canvas_Life2.SetActive (true);
		}

		public void OnBtn_Click (string BtnName)
		{
				// Button names other than these two do nothing.
				switch (BtnName) {
				case "Close":
						Canvas_Life.SetActive (false);
						Defeat_Tween.myScript.Defeat_In ();
						break;
				case "Continue":
						After_VideoSuccess ();
						break;
				}
		}

		public void Call_LeveFail ()
		{
				TimerScript.myScript.Hold_LF ();
				Canvas_Life.SetActive (false);
				Defeat_Tween.myScript.Defeat_In ();
		}

		public void Call_LifeLeveFail ()
		{
				// Set before Defeat_In, so the defeat screen reads the new count.
				Defeat_Tween.myScript.DefeatCount = 3;
				Canvas_Life2.SetActive (false);
				Defeat_Tween.myScript.Defeat_In ();
				print ("Player Health");
		}

		public void After_VideoSuccess ()
		{
				//When player unlock with Coins, Timer should add 15 Seconds.
				//So Storing some value to know that timer needed to be incremented.
				TimerScript.myScript.TimerTimeInSec += 15f;
				TimerScript.myScript.mb_UpdateTimer = true;
				Canvas_Life.SetActive (false);
		}

		public void After_LifeVideoSuccess ()
		{
				//When player unlocks Coins, player health is increased with 30 value.
				Player_Health += 30;
				TimerScript.myScript.mb_UpdateTimer = true;
				Canvas_Life2.SetActive (false);
		}

}
