/*
 * A gun upgrade page that slides in and out with iTween and shows one gun at a time. Subclasses
 * set Page in Awake, and SwitchGunIn writes it to MenuManager's current page. SwitchGunIn also
 * slides the back button to x -427 and the middle button and page to 0. Switch_GunBtn activates
 * only gun GunNo, counted from 1.
 */
using UnityEngine;

/// <summary>
/// A gun upgrade page (SniperUpgrades, AssaultUpgrade): shows one gun at a time and slides in and out.
/// </summary>
public class GunUpgradePage : MonoBehaviour {

	public GameObject Btn_Back;
	public GameObject Btn_Mg;
	public GameObject UpgradePage;

	// One per gun; only the shown gun is active.
	public GameObject[] GunsObj;

	public int Count_Gun;

	protected MenuManager.GameInMenuState Page;

	void Start () {

		Count_Gun = 1;
	}

	public void Switch_GunBtn(int GunNo)
	{
		Count_Gun = GunNo;

		for (int i = 0; i < GunsObj.Length; i++) {
			// GunNo 2 activates GunsObj[1] alone; a number outside 1 to Length deactivates every
			// gun.
			GunsObj[i].gameObject.SetActive(i == GunNo - 1);
		}
	}

	public void SwitchGunIn()
	{
		MenuManager.myScript.GameAtPage = Page;

		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(UpgradePage.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}

	public void SwitchGunOut(float Value)
	{
		iTween.MoveTo(UpgradePage.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// The back button always ends at a negative x: a Value of 1500 or -1500 both send it to
		// -1500.
		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
	}
}
