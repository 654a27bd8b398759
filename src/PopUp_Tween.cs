/*
 * Shows and hides a modal popup with a title, body text and either Yes/No or Yes/Close buttons,
 * then acts on the answer. PopUp_In stores an integer code that PopUp_Out reads later, so the two
 * calls must pair up. Code 1 quits the application on Yes. Code 2 opens the rubies packs from an
 * upgrade page on Yes, or re-enables two sniper gun objects otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUp_Tween : MonoBehaviour 
{

    public static PopUp_Tween myScript;

    public bool Is_CloseNeed;
    public GameObject Alpha;
    public GameObject Panel;
    public GameObject Text_Ttl;
    public GameObject Text_Content;
    public GameObject Btn_Yes;
    public GameObject Btn_No;
    public GameObject Btn_Close;

    public bool Is_PopUpShowing;

    private int popupvalue = 0;
    private float YesX;

	// Use this for initialization
	void Start () 
    {
        Is_PopUpShowing = false;

	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    void Awake()
    {
        myScript = this;
        // Keeps the Yes button's starting x so it can be restored when the popup shows No beside
        // it.
        YesX = Btn_Yes.transform.localPosition.x;
    }

    public void PopUp_In(bool Is_ClosebtnNeed, string Ttl, string ContentText,int value)
    {
        Is_PopUpShowing = true;
        popupvalue = value;
        Text_Ttl.GetComponent<Text>().text = ""+Ttl;
        Text_Content.GetComponent<Text>().text = ""+ContentText;

        Is_CloseNeed = Is_ClosebtnNeed;
        Alpha.gameObject.SetActive(true);
        // The zero-time move snaps the panel to x 1500. After 0.1 s it scales to full size and
        // slides to x 0 over 1 s, so every show starts from the same side.
        iTween.MoveTo(Panel.gameObject, iTween.Hash("x",1500f,"y",0,"time",0,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
        iTween.ScaleTo(Panel.gameObject, iTween.Hash("x",1f,"y",1f,"time",1f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(Panel.gameObject, iTween.Hash("x",0f,"y",0,"time",1,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.linear));

        // With a close button, Yes is centred at x 0 and No is hidden. Without one, No is shown
        // and Yes returns to its stored x.
        if(Is_ClosebtnNeed)
        {
            Btn_Close.gameObject.SetActive(true);
            Btn_No.gameObject.SetActive(false);
            iTween.MoveTo(Btn_Yes.gameObject, iTween.Hash("x",0f,"time",0f,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeOutSine));
        }
        else
        {
            Btn_Close.gameObject.SetActive(false);
            Btn_No.gameObject.SetActive(true);
            iTween.MoveTo(Btn_Yes.gameObject, iTween.Hash("x",YesX,"time",0f,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeOutSine));
        }
    }

    public void PopUp_Out(int Value)
    {
        Is_PopUpShowing = false;
        Alpha.gameObject.SetActive(false);
        iTween.ScaleTo(Panel.gameObject, iTween.Hash("x",0f,"y",0f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(Panel.gameObject, iTween.Hash("x",-1500f,"y",0,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.linear));
        Btn_Close.gameObject.SetActive(false);
        Btn_No.gameObject.SetActive(false);
        MenuManager.myScript.Is_ExitPopUpShowing = false;

        // Value 1 is the Yes press; popupvalue codes other than 1 or 2 take no further action.
        if(Value == 1)
        {
			if(popupvalue == 1)
			{
				CloseGame();
			}else if(popupvalue ==2)
			{
				GotoStore();
			} 
        }
        else
        {
			if(popupvalue ==2)
			{
				SniperUpgrades.myScript.GunsObj[0].gameObject.SetActive(true);
				SniperUpgrades.myScript.GunsObj[1].gameObject.SetActive(true);
			}
        }
    }

    public void CloseGame()
    {
        Application.Quit();
    }

	public void GotoStore()
	{
        // Packs_In must run before Panels_MoveIn(1015). Its CheckPage still sees the upgrade page
        // and records the return page, and only then does Panels_MoveIn switch the current page to
        // RubiesPacks. Pages other than the two upgrade pages do nothing.
        if (MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.SniperUpgrade)
        {
             Packs_Tween.myScript.Packs_In();
            Packs_Tween.myScript.Panels_MoveIn(1015);
            Packs_Tween.myScript.OutCount = 16;
            SniperUpgrades.myScript.SwitchGunOut(-1500);
            SniperUpgrades.myScript.GunsObj[0].gameObject.SetActive(true);
            SniperUpgrades.myScript.GunsObj[1].gameObject.SetActive(true);
        }
		else if (MenuManager.myScript.GameAtPage == MenuManager.GameInMenuState.AssaultUpgrade)
		{
            Packs_Tween.myScript.Packs_In();
            Packs_Tween.myScript.Panels_MoveIn(1015);
            Packs_Tween.myScript.OutCount = 17;
            SniperUpgrades.myScript.SwitchGunOut(-1500);
            SniperUpgrades.myScript.GunsObj[0].gameObject.SetActive(true);
            SniperUpgrades.myScript.GunsObj[1].gameObject.SetActive(true);
		}

	}

}
