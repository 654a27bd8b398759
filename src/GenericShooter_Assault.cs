using UnityEngine;

/// <summary>
/// The assault gun's trigger: while firing it sends "fire" to the gun (RayCastFire_Assault) every
/// FireRate seconds, the first shot at once.
/// </summary>
public class GenericShooter_Assault : MonoBehaviour
{
	public float FireRate;
	public float ZoomMiltiplier;
	bool Is_Firing;
	float NextShotIn;

	public void CheckFire(bool Fire)
	{
		if (Fire && !Is_Firing)
		{
			BroadcastMessage("fire");
			NextShotIn = FireRate;
		}
		Is_Firing = Fire;
	}

	void Update()
	{
		if (Is_Firing)
		{
			NextShotIn -= Time.deltaTime;
			if (NextShotIn <= 0)
			{
				BroadcastMessage("fire");
				NextShotIn += FireRate;
			}
		}
	}
}
