using UnityEngine;

public class GunShop_Tween : MonoBehaviour {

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
	}

	public void GunShop_Out(float Value)
	{
		iTween.MoveTo(AlphaPage.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}
}
