/*
 * Holds health, name and a state from its own EnemyState enum, separate from
 * ShootingEnemyDetails.EnemyState. CheckHealth sets DeadState once Health is zero or below.
 */
using UnityEngine;

public class VehicleBeastDetails : MonoBehaviour
{
	
	public static VehicleBeastDetails myScript;
	public int Health;
	public string Name;
	public EnemyState Enemy_State;
	public bool Is_OnlyOnce;
	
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
	
	public void CheckHealth()
	{
		if (Health <= 0)
		{
			Enemy_State = EnemyState.DeadState;
		}
	}
	
	
	
	public enum EnemyState 
	{
		IdleState,
		RunState,
		WalkState,
		AlertState,
		DeadState
	};
	
}
