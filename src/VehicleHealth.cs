using UnityEngine;
using System.Collections;

/// <summary>
/// The ammo vehicle that enemies may target. Each ApplyEffect is one enemy shot: after DelayValue it
/// takes HealthEffect off Health; at 0 the level fails once.
/// </summary>
public class VehicleHealth : MonoBehaviour
{
	public int Health;
	public int HealthEffect;
	[HideInInspector]
	public float DelayValue;
	[HideInInspector]
	public float BloodEffectValue;
	bool Is_OnlyOnce;

	public IEnumerator ApplyEffect()
	{
		yield return new WaitForSeconds(DelayValue);
		if (GameManger.myScript.GameState != GameManger.MyGameState.LC_Page && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page)
		{
			Health -= HealthEffect;
			if (Health <= 0 && !Is_OnlyOnce)
			{
				Is_OnlyOnce = true;
				Defeat_Tween.myScript.DefeatCount = 6;
				Defeat_Tween.myScript.Defeat_In();
			}
		}
	}
}
