using UnityEngine;

/// <summary>
/// A target vehicle: at 0 health it blows up once, counts as a kill and is removed.
/// </summary>
public class VehicleBlast : MonoBehaviour
{
	public int Health;
	public GameObject[] BlastPart;
	bool Is_OnlyOnce;

	public void CheckHealth()
	{
		if (Health <= 0 && !Is_OnlyOnce)
		{
			Is_OnlyOnce = true;
			for (int i = 0; i < BlastPart.Length; i++)
			{
				BlastPart[i].SetActive(true);
			}
			LMSnowSniper.myScript.KilledTargets++;
			LMSnowSniper.myScript.Check_LC();
			Destroy(gameObject);
		}
	}
}
