/*
 * Sniper gun upgrade page; leaving it slides the page out and brings the gun shop in.
 */
using UnityEngine;

public class SniperUpgrades : GunUpgradePage {

	public static SniperUpgrades myScript;

	void Awake()
	{
		myScript = this;
		Page = MenuManager.GameInMenuState.SniperUpgrade;
	}

	// Back goes to the gun shop.
	public void SniperPage_Out(float Value)
	{
		SwitchGunOut(Value);
		GunShop_Tween.myScript.GunShop_In();
	}
}
