/*
 * Animates the options screen. Options_In slides its title, three buttons and four panels to fixed
 * local x positions and marks Options as the current page, while Options_Out sends them all to one
 * given x. Packs_Tween.CheckPage calls Options_Out(-1500f) to clear the screen and Packs_Out later
 * calls Options_In to bring it back, so the instance set in Awake must exist before either call.
 */
using UnityEngine;

public class Options_Tween : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static Options_Tween myScript;

	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Btn_Mg;
	public GameObject Btn_Abt;
	public GameObject Btn_Credits;
	public GameObject Panel_Language;
	public GameObject Panel_Audio;
	public GameObject Panel_fConnect;
	public GameObject Panel_Help;

	void Awake()
	{
		myScript = this;
		
	}

	/// <summary>
	/// Targets spread the row out: Btn_Abt at -255, Btn_Mg at 0 and Btn_Credits at 254, with the
	/// panels at -225, 0, 112 and 225, all over 0.5 s with easeOutSine. The back button rests at
	/// -427, like the other screens.
	/// </summary>
	public void Options_In () {
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Options;
		iTween.MoveTo(Ttl.gameObject,iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-427f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo( Btn_Mg.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Abt.gameObject, iTween.Hash("x",-255f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Credits.gameObject, iTween.Hash("x",254f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));

		iTween.MoveTo( Panel_Language.gameObject, iTween.Hash("x",-225f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_Audio.gameObject, iTween.Hash("x",0f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_fConnect.gameObject, iTween.Hash("x",112f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_Help.gameObject, iTween.Hash("x",225f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
	}


	/// <summary>
	/// Value is the off-screen x shared by every element except Btn_Back, which always goes to a
	/// non-positive x. For -1500 everything moves to -1500. For 1500 the rest move to 1500 and
	/// Btn_Back moves to -1500, leaving it on the opposite side.
	/// </summary>
	public void Options_Out(float Value){

		iTween.MoveTo(Ttl.gameObject,iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		if (Value<0) {
			iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		}else{
			iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));	
		}
		iTween.MoveTo( Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Abt.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Btn_Credits.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_Language.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_Audio.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_fConnect.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo( Panel_Help.gameObject, iTween.Hash("x",Value,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
	}
}
