using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level timer: counts TimerTimeInSec down during play and offers more time at 0.
/// </summary>
public class TimerScript : MonoBehaviour
{
	public static TimerScript myScript;
	public float TimerTimeInSec;
	// Set by GameManger after more time is bought: the timer clears it and counts on.
	public bool mb_UpdateTimer;
	public Text Text_Timer;
	bool Is_TimeUp;
	bool Is_Held;

	void Awake()
	{
		myScript = this;
	}

	void Update()
	{
		if (mb_UpdateTimer)
		{
			mb_UpdateTimer = false;
			Is_TimeUp = false;
		}
		if (!Is_TimeUp && !Is_Held && GameManger.myScript.GameState == GameManger.MyGameState.InGamePlay)
		{
			TimerTimeInSec -= Time.deltaTime;
			if (TimerTimeInSec <= 0)
			{
				TimerTimeInSec = 0;
				Is_TimeUp = true;
				Defeat_Tween.myScript.DefeatCount = 4;
				GameManger.myScript.Call_AddLife();
			}
		}
		int Seconds = Mathf.CeilToInt(TimerTimeInSec);
		Text_Timer.text = (Seconds / 60).ToString("00") + ":" + (Seconds % 60).ToString("00");
	}

	public void Hold_LF()
	{
		Is_Held = true;
	}
}
