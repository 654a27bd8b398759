/*
 * Shows the muzzle flash exactly while Is_Shooting is true, checked each frame.
 */
using UnityEngine;

public class SimpleShootingScript : MonoBehaviour
{
	public bool Is_Shooting;
	public GameObject MuzzleFlash;

	void Update()
	{
		MuzzleFlash.SetActive(Is_Shooting);
	}
}
