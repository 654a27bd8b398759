/*
 * Only registers itself as the static instance in Awake.
 */
using UnityEngine;

public class FPSJoyStick : MonoBehaviour
{
	public static FPSJoyStick myScript;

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
