/*
 * Holds an enemy's health, name and state. The controller reads Health and Enemy_State each frame,
 * and CheckHealth sets DeadState once Health is zero or below.
 */
using UnityEngine;

public class ShootingEnemyDetails : MonoBehaviour
{
   
    public static ShootingEnemyDetails myScript;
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
