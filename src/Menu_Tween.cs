/*
 * Slides the main menu's backdrop and buttons onto the screen, and slides the backdrop and back
 * button off it, using iTween moves on local x. Other screens reach the single instance through
 * the static myScript, so Awake must have run before they call in.
 */
using UnityEngine;

public class Menu_Tween : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static Menu_Tween myScript;
	
	public GameObject Alpha;
	public GameObject Btn_Back;
	public GameObject Btn_Play;
	public GameObject Btn_Options;
	public GameObject Btn_More;
	public GameObject Btn_Store;

	void Awake()
	{
		myScript = this;

	}
	
	/// <summary>
	/// Records Menu as the current page first, so a later Packs_Tween.CheckPage knows to slide this
	/// menu out. Every element lands at x 0 except Btn_Back, which rests at -427, all over 0.35 s.
	/// </summary>
	public void Menu_In () {
		MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.Menu; 
		iTween.MoveTo(Alpha.gameObject,iTween.Hash("x",0f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",-427f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));

		iTween.MoveTo( Btn_Play.gameObject, iTween.Hash("x",0f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo( Btn_Options.gameObject, iTween.Hash("x",0f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo( Btn_More.gameObject, iTween.Hash("x",0f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo( Btn_Store.gameObject, iTween.Hash("x",0f,"time",0.35f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInBounce));
	}


	public void Menu_Out(){

		iTween.MoveTo( Alpha.gameObject, iTween.Hash("x",-1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.spring));
		iTween.MoveTo( Btn_Back.gameObject, iTween.Hash("x",1500f,"time",0.5f,"islocal",true,"delay",0,"easetype",iTween.EaseType.spring));

	}

}
