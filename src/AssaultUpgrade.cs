/*
 * The assault gun upgrade page: it sets its menu state on waking, and leaving it brings back the
 * gun shop.
 */
using UnityEngine;

public class AssaultUpgrade : GunUpgradePage {

	public static AssaultUpgrade myScript;

	void Awake()
	{
		myScript = this;
		Page = MenuManager.GameInMenuState.AssaultUpgrade;
	}

	// Back goes to the gun shop.
	public void AssaultPage_Out(float Value)
	{
		SwitchGunOut(Value);
		GunShop_Tween.myScript.GunShop_In();
	}
}
