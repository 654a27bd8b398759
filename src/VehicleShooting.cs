/*
 * Drives a vehicle along the Positions waypoints, pausing PlaceChangeTime at each, and while
 * Is_Shooting is set aims Gun at the main camera and fires in bursts. Update moves toward
 * Point_Target and on arrival schedules a SetTargetPoint method, chosen by PointCount, that sets
 * the next target, wheel spin and PointCount. All of this halts while Health is zero or below or
 * the GameManger state is LC_Page or LF_Page. CheckHealth, called from outside, runs the blast and
 * reports the kill.
 */
using UnityEngine;
using System;
using UnityStandardAssets.Utility;
public class VehicleShooting : MonoBehaviour
{
	public static VehicleShooting myScript;
	public GameObject VehicleObj;
	public int Health;
	[HideInInspector]
	public GameObject Point_Target;
	public GameObject[] Positions;
	public float speed;
	public float StartDelay;
	public float PlaceChangeTime;
	public bool Is_MoveTo_Point1;
	[HideInInspector]
	public int TempCount;
	[HideInInspector]
	public int PointCount;
	[HideInInspector]
	public bool Is_Reverse;
	public bool Is_Shooting;
	public GameObject[] VehicleWheels;
	public GameObject[] BlastPart;
	public GameObject Gun;
	public GameObject FireObj;
	public int HealthEffect;
	public GameObject[] Meshes;
	/// <summary>
	/// Stays true through a burst and its cooldown; StartFire clears it.
	/// </summary>
	public bool Is_temp;
	void Awake()
	{
		myScript = this;
	}
	void Start ()
	{
		// Invoke finds the method by its name string, so renaming StartVehicle would stop the
		// vehicle from starting.
		Invoke ("StartVehicle", StartDelay);

	}
	public void StartVehicle ()
	{
		Is_MoveTo_Point1 = true;
		// Only indices 1 to 3 are used as targets, so Positions needs at least four entries.
		Point_Target = Positions [1];
		TempCount = 2;
		PointCount = 2;

	}

	void Update ()
	{
		if (Health > 0 && GameManger.myScript.GameState != GameManger.MyGameState.LC_Page && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page) {
	
			if (Is_MoveTo_Point1) {
				
				// MoveTowards lands exactly on the target once it is within one step, so this test
				// passes on arrival.
				if (VehicleObj.transform.localPosition == Point_Target.transform.localPosition && TempCount == 2) {
					TempCount = 1;
					Is_MoveTo_Point1 = false;
					for (int i = 0; i < VehicleWheels.Length; i++) {
						VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = false;
					}
					if (PointCount == 1) {
						Invoke ("SetTargetPointToFirst", PlaceChangeTime);
					} else if (PointCount == 2) {
						Invoke ("SetTargetPointToThird", PlaceChangeTime);
					} else if (PointCount == 3) {
						Invoke ("SetTargetPointTo4th", PlaceChangeTime);
					}
					StartFire ();
				}
				float step = speed * Time.deltaTime;
				VehicleObj.transform.localPosition = Vector3.MoveTowards (VehicleObj.transform.localPosition, Point_Target.transform.localPosition, step);
	
			}

			if (Is_Shooting) {
				Gun.gameObject.transform.LookAt (Camera.main.transform);
				StartFireOn ();
			}

		} else {
			for (int i = 0; i < VehicleWheels.Length; i++) {
				VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = false;
			}
		}
	}

	void  SetTargetPointToFirst ()
	{
		if (VehicleObj != null) {
			for (int i = 0; i < VehicleWheels.Length; i++) {
				VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = true;
			}
			if (Is_Reverse == true) {
				for (int i = 0; i < VehicleWheels.Length; i++) {
					VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().rotateDegreesPerSecond.value = new Vector3 (50, 0, 0);
				}
			}
			Is_Reverse = false;
			Point_Target = Positions [1];
			TempCount = 2;
			Is_MoveTo_Point1 = true;
			PointCount = 2;
		}
	}

	/// <summary>
	/// The route loops: Positions[1] (count 2), here forward to Positions[2] (count 3), 4th to
	/// Positions[3] setting reverse (count 2), here reversed to Positions[2] (count 1), First back
	/// to Positions[1] (count 2).
	/// </summary>
	void  SetTargetPointToThird ()
	{
		if (VehicleObj != null) {
			for (int i = 0; i < VehicleWheels.Length; i++) {
				VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = true;
			}
			if (Is_Reverse == true) {
				for (int i = 0; i < VehicleWheels.Length; i++) {
					VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().rotateDegreesPerSecond.value = new Vector3 (50, 0, 0);
				}
				Point_Target = Positions [2];
				TempCount = 2;
				Is_MoveTo_Point1 = true;
				PointCount = 1;
			} else {
				for (int i = 0; i < VehicleWheels.Length; i++) {
					VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().rotateDegreesPerSecond.value = new Vector3 (-50, 0, 0);
				}

				Point_Target = Positions [2];
				TempCount = 2;
				Is_MoveTo_Point1 = true;
				PointCount = 3;
			}
		}
	}

	void  SetTargetPointTo4th ()
	{
		for (int i = 0; i < VehicleWheels.Length; i++) {
			VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = true;
		}
		if (Is_Reverse == true) {
			for (int i = 0; i < VehicleWheels.Length; i++) {
				VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().rotateDegreesPerSecond.value = new Vector3 (50, 0, 0);
			}
		}
		if (VehicleObj != null) {

			Point_Target = Positions [3];
			TempCount = 2;
			Is_MoveTo_Point1 = true;
			PointCount = 2;
			Is_Reverse = true;
		}
	}

	/// <summary>
	/// Each call made with Health at or below zero adds a kill and runs the level-complete check;
	/// TempCount 0 blocks the arrival branch.
	/// </summary>
	public void CheckHealth ()
	{
		if (Health <= 0) {
			TempCount = 0;
			for (int i = 0; i < VehicleWheels.Length; i++) {
				VehicleWheels [i].GetComponent<AutoMoveAndRotate> ().enabled = true;
			}
			VehicleObj.GetComponent<BoxCollider> ().enabled = false;
			BlastOn ();
			LMSnowSniper.myScript.KilledTargets++;
			LMSnowSniper.myScript.Check_LC ();
		}
	}

	public void BlastOn ()
	{
		for (int i = 0; i < Meshes.Length; i++) {
			Meshes [i].AddComponent<MeshCollider> ();
			// Unity lets a non-kinematic Rigidbody use only a convex MeshCollider.
			Meshes [i].GetComponent<MeshCollider> ().convex = true;
			Meshes [i].AddComponent<Rigidbody> ().AddForce (Vector3.up * 50);
			Meshes [i].GetComponent<Rigidbody> ().AddForce (Vector3.right * UnityEngine.Random.Range (-50, 50));
			// Reparenting keeps the pieces from going with VehicleObj, destroyed 0.2 s later, if
			// they sat under it.
			Meshes [i].transform.parent = gameObject.transform;
		}
		for (int j = 0; j < BlastPart.Length; j++) {
			BlastPart [j].gameObject.SetActive (true);
		}
		VehicleObj.GetComponent<BoxCollider> ().enabled = false;
		Destroy (VehicleObj, 0.2f);
	}

	public void StartFireOn ()
	{
		// Update calls this every frame while shooting, but only one burst starts: 5 s of fire,
		// then StopFire waits 5 s before StartFire clears Is_temp.
		if (Is_temp == false) {
			ShowEffect (3);
			Is_temp = true;
			FireObj.GetComponent<SimpleShootingScript> ().Is_Shooting = true;
			Invoke ("StopFire", 5);
		}
	}

	public void StopFire ()
	{
		FireObj.GetComponent<SimpleShootingScript> ().Is_Shooting = false;
		Invoke ("StartFire", 5);
	}

	public void StartFire ()
	{
		Is_temp = false;
	}


	void ShowEffect (int CountNo)
	{
		// Only case 3 is reached from this class; each case writes BloodEffectValue again before
		// its earlier delayed calls are due.
		switch (CountNo) {
		case 1:
			
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.35f;
			GetComponent<EnemyShootEffect> ().Invoke ("ApplyEffect", 4.5f);

			break;
		case 2:
			
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.25f;
			GetComponent<EnemyShootEffect> ().Invoke ("ApplyEffect", 1.5f);
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.6f;
			GetComponent<EnemyShootEffect> ().Invoke ("ApplyEffect", 7.5f);

			break;
		case 3:
			
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.25f;
			GetComponent<EnemyShootEffect> ().StartCoroutine ("ApplyEffectAfter", 1.5f);
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.35f;
			GetComponent<EnemyShootEffect> ().StartCoroutine ("ApplyEffectAfter", 4.5f);
			GetComponent<EnemyShootEffect> ().BloodEffectValue = 0.6f;
			GetComponent<EnemyShootEffect> ().StartCoroutine ("ApplyEffectAfter", 7.5f);

			break;
		}
	}
}
