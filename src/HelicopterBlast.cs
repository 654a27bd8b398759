using UnityEngine;

/// <summary>
/// A target helicopter: each propeller (Health1, Health2) shows its blast at 0; the body (Health3)
/// at 0 blows up once, counts as a kill and removes the helicopter.
/// </summary>
public class HelicopterBlast : MonoBehaviour
{
	public int Health1, Health2, Health3;
	public GameObject Blast1, Blast2, Blast3;
	bool Is_OnlyOnce;

	public void CheckHealth1()
	{
		if (Health1 <= 0)
		{
			Blast1.SetActive(true);
		}
	}

	public void CheckHealth2()
	{
		if (Health2 <= 0)
		{
			Blast2.SetActive(true);
		}
	}

	public void CheckHealth3()
	{
		if (Health3 <= 0 && !Is_OnlyOnce)
		{
			Is_OnlyOnce = true;
			Blast3.SetActive(true);
			LMSnowSniper.myScript.KilledTargets++;
			LMSnowSniper.myScript.Check_LC();
			Destroy(gameObject);
		}
	}
}
