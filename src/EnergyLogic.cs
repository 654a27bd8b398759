/*
 * Tracks an energy count from 0 to 10 stored in PlayerPrefs, shows it as a fill bar and a text,
 * and counts down to the next point with a timer kept by TimerCal. Awake seeds missing keys, loads
 * and draws the value, then measures how long the app was closed from a timestamp saved on quit.
 * Update drives TimerForLife only while the count is not full, and each point gained is written
 * back at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EnergyLogic : MonoBehaviour {

	public static EnergyLogic myScript;

	[HideInInspector]
	public float EnergyValue;
	public Image EnergyBar;
	public Text Text_LifeCount;
	public Text Text_NextLifeIn;
	
	public float TimeForOneLifeinSec;
	public bool Is_Full;
	public int TotalTimeForFull;
	[HideInInspector]
	public int min;
	[HideInInspector]
	public int sec;

	public int DiffTimeInSec;

	public DateTime OpenDate;
	public DateTime ClosedDate;

	//---------------
	
	void Awake()
	{
		myScript = this;
			
		TotalTimeForFull = 0;

		if(!PlayerPrefs.HasKey(MyGamePrefs.EnergyValue))
		{
			PlayerPrefs.SetInt(MyGamePrefs.EnergyValue,10);
		}

		if(!PlayerPrefs.HasKey(MyGamePrefs.GameClosedTime))
		{
			PlayerPrefs.SetString(MyGamePrefs.GameClosedTime,string.Empty);
		}

		if(!PlayerPrefs.HasKey(MyGamePrefs.TtlTimeToFill))
		{
			PlayerPrefs.SetInt(MyGamePrefs.TtlTimeToFill,0);
		}
		
		EnergyValue = PlayerPrefs.GetInt(MyGamePrefs.EnergyValue);

		print ("Energy Value : "+EnergyValue);

		// The division is done in float, so 7 energy fills 0.7 of the bar.
		EnergyBar.fillAmount = (EnergyValue/10);
		Text_LifeCount.text = " "+EnergyValue+" /10";
		if(EnergyValue>=10)
		{
			Is_Full = true;
			Text_NextLifeIn.text = "Energy Full";
		}

		Debug.Log ("Start Time : "+DateTime.Now);

		CheckInterveTime();
	}
	
	void Start () 
	{
	}

	void CheckInterveTime()
	{
		OpenDate = System.DateTime.Now;

		Int64 retrievedtimeasint64;
		// When the saved text does not parse as a number, the open time is used, so the measured
		// closed time is 0 seconds.
		if(!Int64.TryParse(PlayerPrefs.GetString(MyGamePrefs.GameClosedTime), out retrievedtimeasint64))
		{
			retrievedtimeasint64 = OpenDate.ToBinary();
		}

		DateTime oldDate = System.DateTime.FromBinary(retrievedtimeasint64);
		
		print ("oldDate: " +oldDate);

		TimeSpan difference = OpenDate.Subtract(oldDate);
		
		DiffTimeInSec = (int) difference.TotalSeconds;

		print ("Difference: " + DiffTimeInSec);

		TotalTimeForFull = TotalTimeForFull - DiffTimeInSec;
		print("TotalTimeForFull : "+TotalTimeForFull);
	}
	void Update () 
	{
		if(!Is_Full)
		{
			TimerForLife();
		}
	}
	void TimerForLife()
	{
			if(TimerCal.myScript.TimerTimeInSec>0 && EnergyValue<10)
			{
				// The remaining time is rounded up before it is split, so 125.3 seconds shows as
				// 02 : 06.
				min = Mathf.CeilToInt(TimerCal.myScript.TimerTimeInSec)/60;
				sec = Mathf.CeilToInt(TimerCal.myScript.TimerTimeInSec)%60;

				Text_NextLifeIn.text = "More In : "+ min.ToString("00")+" : "+sec.ToString("00");
			}
			else
			{
				// Once TimerCal's time is not above zero, each call adds one point and saves it;
				// at 10, Is_Full turns true and Update stops calling this.
				if(EnergyValue<10)
				{
					EnergyValue = EnergyValue + 1;
					TotalTimeForFull = TotalTimeForFull - 300;

					PlayerPrefs.SetInt(MyGamePrefs.EnergyValue,(int)EnergyValue);

					EnergyBar.fillAmount = EnergyValue/10;
					Text_LifeCount.text = " "+EnergyValue+" /10";
				}
				else
				{
					 Is_Full = true;
					Text_NextLifeIn.text = "Energy Full";
				}
			}
	}

	void OnApplicationQuit()
	{
		// Stored as DateTime.ToBinary text so that CheckInterveTime can rebuild the same local
		// time on the next launch.
		PlayerPrefs.SetString(MyGamePrefs.GameClosedTime, System.DateTime.Now.ToBinary().ToString());
		Debug.Log ("Closed Time : "+DateTime.Now);
	}
}
