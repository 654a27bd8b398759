/*
 * Shares one flag through a static instance; CheckDead sets it when a hit leaves an enemy alive.
 */
using UnityEngine;

public class FireStarted : MonoBehaviour
{
	public static FireStarted myScript;
	public bool Is_FireStarted;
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


}
