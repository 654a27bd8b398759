/*
 * Moves one enemy along a route of waypoints, stopping at each to shoot at the camera or at
 * NewTarget, then moving on. Update calls MoveForward each frame while Is_MoveTo_Point1 is set. On
 * arrival MoveForward stops the enemy, starts shooting and damage effects, and uses PointCount to
 * pick the next step, which runs after PlaceChangeTime through Invoke. The state these methods
 * share is TempCount (2 while moving, 1 while stopped), PointCount, and the animator integer named
 * AnimParameter.
 */
using UnityEngine;

public class EnemyControllerAssault1 : MonoBehaviour
{

	public static EnemyControllerAssault1 myScript;

	public GameObject Enemy_Char;
	public Animator Enemy_Animator;
	public GameObject Char_GunObj;
	public GameObject ShootPoint;
	public string AnimParameter;
	/// <summary>
	/// Not set in this class; EnemyShootEffectAssalut reads it to decide whether its delayed damage
	/// still applies.
	/// </summary>
	public int Health;
	public GameObject Point_Start, Point_Second, Point_Third, Point_4th;
	GameObject Point_Target;
	public float speed;

	[HideInInspector]
	public bool Is_MoveTo_Point1, Is_MoveTo_Point2;
	public int AnimationCount;
	public int Starting_Time;
	public int TempCount;

	[HideInInspector]
	public bool Is_OnlyOnce;
	[HideInInspector]
	public int PointCount;
	public bool IsNeedLoop;
	public bool IsDestroy;
	public float PlaceChangeTime;
	public int EffectTimes;
	public int Head_Value, ChestValue, Hand_Value, Leg_Value;
	public bool Is_ChangeTarget;
	public GameObject NewTarget;

	[HideInInspector]
	public bool Is_Dead;
	[HideInInspector]
	public bool Is_OnlyOnceDead;




	void Awake()
	{
		myScript = this;
	}

	void Start()
	{
		// The first leg runs to Point_Second with PointCount 2, so the first stop schedules the
		// move to Point_Third.
		Point_Target = Point_Second;
		TempCount = 2;
		PointCount = 2;
		Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State = ShootingEnemyDetails.EnemyState.RunState;
		Is_MoveTo_Point1 = true;

	}

	// Update is called once per frame
	void Update()
	{
		// Outside the LC_Page and LF_Page states the enemy moves and turns; in those states it is
		// removed instead.
		if (GameManger.myScript.GameState != GameManger.MyGameState.LC_Page && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page)
		{
			if (Is_MoveTo_Point1 && Enemy_Char != null)
			{
				MoveForward();
			}
			// While stopped, the enemy turns to face its target every frame.
			if (TempCount == 1 && Enemy_Char != null)
			{
				if (Is_ChangeTarget == false)
				{
					Enemy_Char.transform.LookAt(Camera.main.transform);
				}
				else
				{
					Enemy_Char.transform.LookAt(NewTarget.transform);
				}
			}
		}
		else
		{

			if (GameManger.myScript.GameState == GameManger.MyGameState.LF_Page)
			{
				Destroy(Enemy_Char, 2);
			}
			// On LC_Page, only enemies with IsDestroy set are removed, and at once.
			if (IsDestroy && GameManger.myScript.GameState == GameManger.MyGameState.LC_Page)
			{
				Destroy(Enemy_Char, 0);
			}

		}
	}

	void MoveForward()
	{
		// Enemies that are dead or alerted, or whose animator holds 100, stay where they are.
		if (Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State != ShootingEnemyDetails.EnemyState.DeadState)
		{
			if (Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State != ShootingEnemyDetails.EnemyState.AlertState)
			{
				if (Enemy_Animator.GetInteger(AnimParameter) != 100)
				{
					// Arrival needs exact equality, which MoveTowards gives once the remaining
					// distance fits in one step. The TempCount check lets the arrival branch run
					// once per leg.
					if (Enemy_Char.transform.localPosition == Point_Target.transform.localPosition && TempCount == 2)
					{
						TempCount = 1;

						if (Enemy_Animator.GetInteger(AnimParameter) != 100)
						{
							TempCount = 1;
							Is_MoveTo_Point1 = false;
							Is_MoveTo_Point2 = false;
							Enemy_Animator.SetInteger(AnimParameter, 2);
							Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting = true;

							if (Is_ChangeTarget == false)
							{

								ShowEffect(EffectTimes);
							}
							else
							{
								ShowEffectforNewTarget(EffectTimes);
							}
							// Example: at the first stop PointCount is 2, so SetTargetPointToThird
							// runs PlaceChangeTime seconds later. At the stop at Point_Third it is
							// 3, so SetTargetPointTo4th follows.
							if (PointCount == 2)
							{
								Invoke("SetTargetPointToThird", PlaceChangeTime);
							}
							else if (PointCount == 3)
							{
								Invoke("SetTargetPointTo4th", PlaceChangeTime);
							}
							else if (PointCount == 10)
							{
								Defeat_Tween.myScript.DefeatCount = 5;
								Defeat_Tween.myScript.Defeat_In();
							}
							else if (PointCount == 100)
							{
								Destroy(Enemy_Char, 0);
							}
						}
					}

					float step = speed * Time.deltaTime;
					Enemy_Char.transform.localPosition = Vector3.MoveTowards(Enemy_Char.transform.localPosition, Point_Target.transform.localPosition, step);

					// The enemy turns toward the waypoint only while moving and while it has
					// health, closing a share of deltaTime×4 of the angle each frame.
					if (TempCount != 1 && Enemy_Char.GetComponent<ShootingEnemyDetails>().Health > 0)
					{
						Quaternion targetRotation = Quaternion.LookRotation(Point_Target.transform.localPosition - Enemy_Char.transform.localPosition);

						Enemy_Char.transform.localRotation = Quaternion.Slerp(Enemy_Char.transform.localRotation, targetRotation, Time.deltaTime * 4f);

					}
				}
			}
		}

	}
	/// <summary>
	/// Starts one to three ApplyEffect coroutines on the EnemyShootEffectAssalut on this object. A
	/// CountNo outside 1 to 3 starts none.
	/// </summary>
	void ShowEffect(int CountNo)
	{
		switch(CountNo)
		{
		case 1:
			GetComponent<EnemyShootEffectAssalut>().DelayValue = 1f;
			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.35f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");

			break;
		case 2:
			GetComponent<EnemyShootEffectAssalut>().DelayValue = 2f;
			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.25f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");
			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.6f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");


			break;
		case 3:
			GetComponent<EnemyShootEffectAssalut>().DelayValue = 2.5f;

			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.25f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");
			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.35f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");
			GetComponent<EnemyShootEffectAssalut>().BloodEffectValue = 0.6f;
			GetComponent<EnemyShootEffectAssalut>().StartCoroutine("ApplyEffect");


			break;

		}

	}

	/// <summary>
	/// Same pattern as ShowEffect, but on NewTarget's VehicleHealth; used when Is_ChangeTarget is
	/// set.
	/// </summary>
	void ShowEffectforNewTarget(int CountNo)
	{
		switch(CountNo)
		{
		case 1:
			NewTarget.GetComponent<VehicleHealth>().DelayValue = 1f;
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.35f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			
			break;
		case 2:
			NewTarget.GetComponent<VehicleHealth>().DelayValue = 2f;
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.25f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.6f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			
			
			break;
		case 3:
			NewTarget.GetComponent<VehicleHealth>().DelayValue = 2.5f;
			
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.25f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.35f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			NewTarget.GetComponent<VehicleHealth>().BloodEffectValue = 0.6f;
			NewTarget.GetComponent<VehicleHealth>().StartCoroutine("ApplyEffect");
			
			
			break;
			
		}
		
	}

	void SetTargetPointToThird()
	{
		if (Enemy_Char != null)
		{
			Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting = false;
			// While the animator holds 10, set by HitReaction, the move is retried every five
			// seconds. At 100, nothing happens and no retry is scheduled.
			if (Enemy_Animator.GetInteger(AnimParameter) != 10)
			{
				if (Enemy_Animator.GetInteger(AnimParameter) != 100)
				{
					Enemy_Animator.SetInteger(AnimParameter, 1);
					Point_Target = Point_Third;
					TempCount = 2;
					Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State = ShootingEnemyDetails.EnemyState.RunState;
					Is_MoveTo_Point1 = true;
					PointCount = 3;
				}
			}
			else
			{
				Invoke("SetTargetPointToThird", 5f);
			}
		}

	}

	void SetTargetPointTo4th()
	{
		if (Enemy_Char != null)
		{
			Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting = false;
			if (Enemy_Animator.GetInteger(AnimParameter) != 10)
			{
				if (Is_Dead == false)
				{
					if (Enemy_Animator.GetInteger(AnimParameter) != 100)
					{
						Enemy_Animator.SetInteger(AnimParameter, 1);
						Point_Target = Point_4th;
						TempCount = 2;
						Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State = ShootingEnemyDetails.EnemyState.WalkState;
						Is_MoveTo_Point1 = true;
						// IsNeedLoop wins over IsDestroy: PointCount 2 makes the stop at Point_4th
						// lead back to Point_Third, so the enemy keeps patrolling.
						if (IsNeedLoop == true)
						{
							PointCount = 2;
						}
						else if (IsDestroy == false)
						{
							PointCount = 10;
						}
						else
						{
							PointCount = 100;
						}
					}
				}
				
			}
			else
			{
				Invoke("SetTargetPointTo4th", 5f);
			}
		}
	}

	public void CheckDead(int Value)
	{
		if (Enemy_Char != null)
		{
			// The death steps run once, guarded by Is_OnlyOnceDead. They count the kill, set
			// DeadState, play the animation given by Value, and remove the enemy after five
			// seconds.
			if (Enemy_Char.GetComponent<ShootingEnemyDetails>().Health <= 0)
			{
				if (Is_OnlyOnceDead == false)
				{
					Is_OnlyOnceDead = true;
					Is_Dead = true;
					Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting = false;
					LMSnowSniper.myScript.KilledTargets++;
					LMSnowSniper.myScript.SetTargetCountToText();
					Enemy_Char.GetComponent<ShootingEnemyDetails>().Enemy_State = ShootingEnemyDetails.EnemyState.DeadState;
					Is_MoveTo_Point1 = true;
					Enemy_Animator.SetInteger(AnimParameter, Value);
					// Drops pending waypoint and hit-reaction Invokes so none of them fires after
					// death.
					CancelInvoke();
					PlayerPrefs.SetInt(MyGamePrefs.HeadshotsNo, PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo) + 1);
					LMSnowSniper.myScript.Check_LC();
					Destroy(Enemy_Char, 5f);
				}
			}
			else
			{

				// A hit that leaves the enemy alive sets the shared FireStarted flag.
				if (FireStarted.myScript.Is_FireStarted == false)
				{
					FireStarted.myScript.Is_FireStarted = true;
				}

			}
		}
	}
	/// <summary>
	/// Holds the animator at 10 for half a second. HitReactionChange then resumes shooting, or sets
	/// 100 if health is gone, which halts movement.
	/// </summary>
	public void HitReaction()
	{
		Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting = false;
		Enemy_Animator.SetInteger(AnimParameter,10);
		Invoke("HitReactionChange", 0.5f);
		print("Hit Reaction Here");
	}

	public void HitReactionChange()
	{
		if (Enemy_Animator != null)
		{
			// If Enemy_Animator was destroyed during the wait, Unity's null check skips the reset.
			if (Enemy_Char.GetComponent<ShootingEnemyDetails>().Health > 0)
			{
				Enemy_Animator.SetInteger(AnimParameter, 2);
				Char_GunObj.GetComponent<SimpleShootingScript>().Is_Shooting=true;
			}
			else
			{
				Enemy_Animator.SetInteger(AnimParameter, 100);

			}
		}
	}






}
