using UnityEngine;

/// <summary>
/// Counts down to the next energy point. It reads 0 or less for exactly one frame, then starts
/// again from EnergyLogic's period, so EnergyLogic adds one point a period.
/// </summary>
public class TimerCal : MonoBehaviour {

	public static TimerCal myScript;

	public float TimerTimeInSec;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
		TimerTimeInSec = EnergyLogic.myScript.TimeForOneLifeinSec;
	}

	void Update () {
		if(TimerTimeInSec <= 0)
		{
			TimerTimeInSec = EnergyLogic.myScript.TimeForOneLifeinSec;
		}
		TimerTimeInSec -= Time.deltaTime;
	}
}
