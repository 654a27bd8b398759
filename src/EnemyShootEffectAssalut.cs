/*
 * Applies one delayed hit of enemy fire to the player. After DelayValue seconds it subtracts
 * random damage, shakes the camera, raises the ask-life prompt at zero health and sets the bleed
 * amount, then shows the defeat tween once the controller's Health is zero or below.
 */
using UnityEngine;
using System.Collections;

public class EnemyShootEffectAssalut : MonoBehaviour
{
	public static EnemyShootEffectAssalut myScript;
	public int HealthEffect;
	[HideInInspector]
	public int EffectedHealth;
	[HideInInspector]
	public float BloodEffectValue;
	[HideInInspector]
	public float DelayValue;
	
	void Awake()
	{
		myScript = this;
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	public IEnumerator ApplyEffect()
	{
		yield return new WaitForSeconds(DelayValue);
		if (GetComponent<EnemyControllerAssault1>().Health > 0)
		{
			if (GameManger.myScript.Player_Health > 0)
			{
				if (GameManger.myScript.GameState != GameManger.MyGameState.LC_Page && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page)
				{
					// The int overload of Random.Range excludes its upper bound; with HealthEffect
					// 10 the damage is 5 to 11.
					EffectedHealth = Random.Range(HealthEffect - HealthEffect / 2, HealthEffect + 2);
					print("health Effect : " + EffectedHealth);
					if (TimerScript.myScript.TimerTimeInSec > 0)
					{
						GameManger.myScript.Player_Health -= EffectedHealth;
					}
					if (TakePlayasChild.myScript == null)
					{
						CamShakeEffect.myScript.CallEffect(Random.Range(1, 8));
					}

					if (GameManger.myScript.Player_Health <= 0)
					{
						GameManger.myScript.Call_AskLife2();
					}
					BleedBehavior.BloodAmount = BloodEffectValue;
				}
			}
			else
			{
				CancelInvoke();
			}
		}
		if (GetComponent<EnemyControllerAssault1>().Health <= 0)
		{
			Defeat_Tween.myScript.DefeatCount = 3;
			Defeat_Tween.myScript.Defeat_In();
		}
	}
	
}
