/*
 * Animates the gun shop page and decides which screen opens when it closes. GunShop_In sets the
 * GunShop page and brings the page, back button, Btn_Mg, store button and two gun buttons
 * on-screen. GunShop_Out moves them all to Value and picks Menu_Tween or Mode_Tween by Value's
 * sign and Is_Menu. It then handles at most one of four pending-button flags, restoring Btn_M_S's
 * label and texture through its UIBtn_MainManager and reopening the menu.
 */
using UnityEngine;

public partial class GunShop_Tween : MonoBehaviour {

	public static GunShop_Tween myScript;

	public GameObject AlphaPage;

	public GameObject Btn_Back;
	public GameObject Btn_Mg;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void GunShop_In()
	{		
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.GunShop;

		iTween.MoveTo(AlphaPage.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		// The store and gun buttons enter with easeInBounce, unlike the easeOutCubic used for the
		// rest.
		iTween.MoveTo( Btn_Store.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		
		iTween.MoveTo( Btn_SGun.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo( Btn_AGun.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));	
	}

	public void GunShop_Out(float Value)
	{
		iTween.MoveTo(AlphaPage.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// For a negative Value, the back button leaves to Value and the menu reopens only when
		// Is_Menu is set. Otherwise the back button goes to -Value, the mode screen opens and
		// Is_Menu is set for later closes.
		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

			if(Is_Menu)
			{
				Menu_Tween.myScript.Menu_In();
			}
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			Mode_Tween.myScript.Mode_In();
			Is_Menu = true;
		}
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		// Leaving buttons use spring easing, so they can overshoot before settling at Value.
		iTween.MoveTo(Btn_Store.gameObject,iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.spring));
		iTween.MoveTo( Btn_SGun.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.spring));
		iTween.MoveTo( Btn_AGun.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.spring));
		

		// This else-if chain handles only the first set flag, in this order, and clears it; any
		// other set flag waits for the next close. The sniper and assault flags also reset
		// Btn_M_S's texture to Tex[0] and use label 11. The two gun flags use labels 2 and 3 and
		// keep the texture.
		if(Is_SniperBtn_M)
			{
				Btn_M_S.gameObject.SetActive(true);

				
				Btn_M_S.GetComponent<UIBtn_MainManager>().BtnTexture.mainTexture = Btn_M_S.GetComponent<UIBtn_MainManager>().Tex[0];
				Btn_M_S.GetComponent<UIBtn_MainManager>().LblText.GetComponent<UILabel>().text = Btn_M_S.GetComponent<UIBtn_MainManager>().LblTextEN[11];

				Is_SniperBtn_M = false;
				GunShopBtnsManager.myScript.ChangeTex();
			Menu_Tween.myScript.Menu_In();
			Is_Menu = true;
				
			}
		else if( Is_AssultBtn_M)
			{
				Btn_M_S.gameObject.SetActive(true);
				
				
				Btn_M_S.GetComponent<UIBtn_MainManager>().BtnTexture.mainTexture = Btn_M_S.GetComponent<UIBtn_MainManager>().Tex[0];
				Btn_M_S.GetComponent<UIBtn_MainManager>().LblText.GetComponent<UILabel>().text = Btn_M_S.GetComponent<UIBtn_MainManager>().LblTextEN[11];
				
				Is_AssultBtn_M = false;
				GunShopBtnsManager.myScript.ChangeTex();
			
			Menu_Tween.myScript.Menu_In();
			Is_Menu = true;
			}
		else if( Is_SGunBtn)
			{
				Btn_M_S.gameObject.SetActive(true);
				
				
				Btn_M_S.GetComponent<UIBtn_MainManager>().LblText.GetComponent<UILabel>().text = Btn_M_S.GetComponent<UIBtn_MainManager>().LblTextEN[2];
				
				Is_SGunBtn = false;
				GunShopBtnsManager.myScript.ChangeTex();
				
			Menu_Tween.myScript.Menu_In();
			Is_Menu = true;
			}
		else if( Is_AGunBtn)
			{
				Btn_M_S.gameObject.SetActive(true);
				
				
				Btn_M_S.GetComponent<UIBtn_MainManager>().LblText.GetComponent<UILabel>().text = Btn_M_S.GetComponent<UIBtn_MainManager>().LblTextEN[3];
				
				Is_AGunBtn = false;
				GunShopBtnsManager.myScript.ChangeTex();
				
			Menu_Tween.myScript.Menu_In();
			Is_Menu = true;
			}
		
	}
}
