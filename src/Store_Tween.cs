/*
 * Slides the store screen's backdrop, back button and two buttons in to fixed local x positions,
 * marking Store as the current page. It slides them out to an x the caller gives.
 */
using UnityEngine;

public class Store_Tween : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static Store_Tween myScript;

	public GameObject Alpha;
	public GameObject Btn_Back;
	public GameObject Btn_Mg;
	public GameObject Btn_GunShop;



	void Awake()
	{
		myScript = this;

	}
	
	/// <summary>
	/// Btn_GunShop lands at 128, Alpha and Btn_Mg at 0, and Btn_Back at -427, all over 0.5 s.
	/// </summary>
	public void Store_In () {
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Store; 
		iTween.MoveTo(Alpha.gameObject,iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-427f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Mg.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_GunShop.gameObject, iTween.Hash("x",128f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	}
	
	
	public void Store_Out(float Value){
		
		iTween.MoveTo(Alpha.gameObject,iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_GunShop.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));

		// Btn_Back takes -|Value|, so Value -1500 and Value 1500 both send it to -1500, while the
		// other three follow Value itself.
		if (Value<0) {
			iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		}else{
			iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));	
		}
	}
}
