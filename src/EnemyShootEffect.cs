using UnityEngine;
using System.Collections;

public class EnemyShootEffect : MonoBehaviour
{
	public static EnemyShootEffect myScript;
	public int HealthEffect;
	[HideInInspector]
	public int EffectedHealth;
	[HideInInspector]
	public float BloodEffectValue;
	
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
	
	public void ApplyEffect()
	{
		if (GameManger.myScript.Player_Health > 0)
		{
			EffectedHealth = Random.Range(HealthEffect - HealthEffect / 2, HealthEffect + 2);
			print("health Effect : " + EffectedHealth);
			if (TimerScript.myScript.TimerTimeInSec > 0)
			{
				GameManger.myScript.Player_Health -= EffectedHealth;
			}
			CamShakeEffect.myScript.CallEffect(Random.Range(1, 8));
			if (GameManger.myScript.Player_Health <= 0)
			{
				GameManger.myScript.Call_AskLife2();
			}
			BleedBehavior.BloodAmount = BloodEffectValue;
		}
		else
		{
			CancelInvoke();
		}
	}

	/// <summary>
	/// ApplyEffect after Delay seconds with the blood value set when it was started, so stages
	/// queued one after another each keep their own value.
	/// </summary>
	public IEnumerator ApplyEffectAfter(float Delay)
	{
		float Blood = BloodEffectValue;
		yield return new WaitForSeconds(Delay);
		BloodEffectValue = Blood;
		ApplyEffect();
	}
	
}
