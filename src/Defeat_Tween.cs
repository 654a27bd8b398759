/*
 * Plays the level-failed sequence unless GameManger is at LC_Page. It switches to LF_Page, hides
 * the play canvas, fades in overlays, plays fail music and requests a fail ad. A font-size tween
 * then chains through TextSize and TextSizeDone into OnText, which types a message picked by
 * DefeatCount. MenuCall and RetryCall show the loading page, store a scene name in
 * LoadingManager.SceneName and load the Loading scene a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Defeat_Tween : MonoBehaviour {

	public static Defeat_Tween myScript;

	public GameObject Ttl;
	public GameObject YouWereKilled;
	public GameObject DummyText;
	public GameObject TargetIcon;
	public GameObject Btn_Restart;
	public GameObject BottomBar;
	public GameObject Alpha;
	public GameObject Text_Targets;

	public int DefeatCount;

	public enum MissionType{
		IsSniper=0,
		IsAssault=1,
		IsStory=2,
		IsBase=3,
		IsEvent=4
	}
	public MissionType MissionTypeIs;

	/// <summary>
	/// Static, so the failure count carries across scene loads in the same run; from the third
	/// defeat on, each one triggers the unlock-all-levels popup.
	/// </summary>
	public static int DefeatCountNo;

	void Awake()
	{
		myScript = this;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void MenuCall()
	{	
		Loading_Tween.myScript.LoadingPage_In();
		
		MyGamePrefs.WhatToShow = 0;
		LoadingManager.SceneName = "Menu";
		// The one-second delay gives the loading page time to animate in before the scene changes.
		Invoke("LoadingStuff",1f);
	}

	public void RetryCall()
	{
		Loading_Tween.myScript.LoadingPage_In();
		// Uses the current scene's name, so the retry targets the level being played.
		LoadingManager.SceneName = Application.loadedLevelName;
		Invoke("LoadingStuff",1f);
	}

	public void LoadingStuff()
	{
		print("Level To Load :" + PlayerPrefs.GetString(MyGamePrefs.Selected_Theme));
		Application.LoadLevel("Loading");
	}

	public void Defeat_In()
	{
		if(GameManger.myScript.GameState != GameManger.MyGameState.LC_Page)
		{
			GameManger.myScript.GameState = GameManger.MyGameState.LF_Page;
			PauseManager.myScript.Canvas_PlayArea.gameObject.SetActive(false);

			Camera.main.GetComponent<CameraFilterPack_Color_RGB>().enabled = true;

			// SelectedGun is 1-based: gun 1 uses WeaponCameras[0].
			LMSnowSniper.myScript.WeaponCameras[LMSnowSniper.myScript.SelectedGun-1].GetComponent<Camera>().enabled = false;

			Ttl.GetComponent<AlphaScript>().AlphFade();

			// Grows the title font from 0 to 250 after 0.1 s, calling TextSize on each step and
			// TextSizeDone at the end.
			iTween.ValueTo(this.gameObject,iTween.Hash("from",0,"to",250,"time",0.5f,"delay",0.1f, "easetype", iTween.EaseType.easeOutBack,"onupdate", "TextSize", "oncomplete","TextSizeDone","oncompletetarget",this.gameObject));

			Alpha.GetComponent<AlphaScript>().AlphFade();

			if(Sounds.myScript!=null)
			{	
				Sounds.myScript.PlaySound(Sounds.myScript.Music_LF);
			}

			AdsManager.myScript.LevelFailAd(PlayerPrefs.GetInt(MyGamePrefs.Selected_Level));

			DefeatCountNo++;
			if(DefeatCountNo >= 3)
			{
				print("Unlock all Levels Pop Here");
				NativePopUp.myScript.UnLockAllLevels();
			}
		}
	}

	public void TextSize(int value)
	{
		Ttl.gameObject.GetComponent<Text>().fontSize = value;
	}

	public void TextSizeDone()
	{
		// Second half of the title animation: the font shrinks from 250 to 50 while the title,
		// bottom bar and restart button move to their final y.
		iTween.ValueTo(this.gameObject,iTween.Hash("from",250,"to",50,"time",0.5f,"delay",0, "easetype", iTween.EaseType.easeOutBack,"onupdate", "TextSize", "oncompletetarget",this.gameObject));
		
		iTween.MoveTo(Ttl.gameObject, iTween.Hash("y",168,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(BottomBar.gameObject, iTween.Hash("y",-273,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Restart.gameObject, iTween.Hash("y",-116,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		TargetIcon.GetComponent<AlphaScript>().AlphFade();
		Text_Targets.GetComponent<AlphaScript>().AlphFade();
		
		StartCoroutine("OnText",DefeatCount);
	}

	public IEnumerator OnText(int CountR)
	{
		// Waits 0.75 s so the typing starts after the 0.5 s moves have finished.
		yield return new WaitForSeconds(0.75f);

		// Values 1 to 6 each type a fixed line; any other DefeatCount shows nothing.
		switch(CountR)
		{
		case 1:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "You Lost Enemy!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;
			
		case 2:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "You Lost Tatget!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;
			
		case 3:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "You Were Killed!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;
			
		case 4:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "Time Up!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;
			
		case 5:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "Enemy Reached his Target Place!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;

		case 6:
			YouWereKilled.GetComponent<TypeWriter_CS>().Word = "You Lost your Ammo Vehicle!";
			YouWereKilled.GetComponent<TypeWriter_CS>().StartTyping();
			break;
		}
	}
}
