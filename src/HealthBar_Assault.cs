using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An enemy's health bar: HealthBar fills to the enemy's health as a share of its health at Start.
/// The enemy is the ShootingEnemyDetails below this object, else the VehicleShooting on it.
/// </summary>
public class HealthBar_Assault : MonoBehaviour
{
	public GameObject HealthBarSystem;
	public Image HealthBar;
	ShootingEnemyDetails Enemy;
	VehicleShooting Vehicle;
	int StartHealth;

	void Start()
	{
		Enemy = GetComponentInChildren<ShootingEnemyDetails>();
		if (Enemy != null)
		{
			StartHealth = Enemy.Health;
		}
		else
		{
			Vehicle = GetComponent<VehicleShooting>();
			StartHealth = Vehicle.Health;
		}
	}

	public void HealthBarSizer()
	{
		int Health = Enemy != null ? Enemy.Health : Vehicle.Health;
		HealthBar.fillAmount = (float)Health / StartHealth;
	}
}
