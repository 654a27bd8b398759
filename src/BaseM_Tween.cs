/*
 * Runs the base-selection screen, which has three panels in Bases. One panel sits at local x 0 and
 * the others are parked at -1500 or +1500; the next and back arrows step between them. Count_Base
 * holds the shown panel as 1, 2 or 3, and every method reads it. Move_Next and Move_Back change it
 * by one, SwitchBase lays out the panels and arrows, and CheckState copies it into
 * MenuManager.myScript.GameAtPage. BasePage_In and BasePage_Out slide the whole screen, and
 * SwitchBaseBack moves only the shown panel.
 */
using UnityEngine;

public class BaseM_Tween : MonoBehaviour {

	public static BaseM_Tween myScript;

	public GameObject Btn_Back;

	public GameObject Btn_BaseNext;
	public GameObject Btn_BaseBack;
	public GameObject Btn_Mg;

	public GameObject[] Bases;

	/// <summary>
	/// 1-based index of the shown panel; Bases[Count_Base - 1] is read, so it must stay within
	/// 1..3.
	/// </summary>
	public int Count_Base;

	void Awake()
	{
		myScript = this;
	}

	void Start () {

		// Starts on the first panel; BasePage_In overwrites this with its own Count.
		Count_Base = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Move_Next()
	{
		// The upper bound 3 matches the three panels SwitchBase lays out; at 3 the call does
		// nothing.
		if(Count_Base < 3)
		{
			Count_Base ++;
			SwitchBase(Count_Base);
			CheckState();
		}
	}

	public void Move_Back()
	{
		if(Count_Base > 1)
		{
			Count_Base --;
			SwitchBase(Count_Base);
			CheckState();
		}
	}

	public void SwitchBaseBack(int Value)
	{
		// Moves only the current panel, in 0.25 s against the page's 0.5 s. Value 0 brings it back
		// to centre; any other value slides it away.
		iTween.MoveTo(Bases[Count_Base - 1].gameObject, iTween.Hash("x",Value,"time",0.25f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Value 0 shows the arrows again and returns back and Btn_Mg to -427 and 0. Any other
		// value hides the arrows and parks both at -1500.
		if(Value == 0)
		{
			Btn_BaseNext.gameObject.SetActive(true);
			Btn_BaseBack.gameObject.SetActive(true);

			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			Btn_BaseNext.gameObject.SetActive(false);
			Btn_BaseBack.gameObject.SetActive(false);

			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",-1500,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
	}

	void SwitchBase(int BaseCount)
	{
		// Indexes 0..2 are fixed, so Bases needs at least three entries. For BaseCount 2, Bases[0]
		// goes to -1500, Bases[1] to 0 and Bases[2] to 1500, keeping earlier panels left and later
		// ones right.
		for (int i = 0; i < 3; i++) {

			if(i == BaseCount - 1)
			{
				iTween.MoveTo(Bases[i].gameObject, iTween.Hash("x",0,"time",0.25f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			}

			if(i != BaseCount - 1 && i < BaseCount - 1)
			{
				iTween.MoveTo(Bases[i].gameObject, iTween.Hash("x",-1500,"time",0.25f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			}

			if(i != BaseCount - 1 && i > BaseCount - 1)
			{
				iTween.MoveTo(Bases[i].gameObject, iTween.Hash("x",1500,"time",0.25f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
			}
		}

		// The back arrow is hidden on panel 1 and the next arrow on panel 3, so the UI never
		// offers a step past either end.
		if(BaseCount == 1)
		{
			Btn_BaseBack.gameObject.SetActive(false);
		}
		else
		{
			Btn_BaseBack.gameObject.SetActive(true);
		}

		if(BaseCount == 3)
		{
			Btn_BaseNext.gameObject.SetActive(false);
		}
		else
		{
			Btn_BaseNext.gameObject.SetActive(true);
		}
	}

	public void CheckState()
	{
		// Counts outside 1..3 match no case and leave GameAtPage unchanged.
		switch(Count_Base)
		{
		case(1):
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.BaseC1;		
			break;
		case(2):
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.BaseC2;	
			break;
		case(3):
			MenuManager.myScript.GameAtPage = MenuManager.GameInMenuState.BaseC3;		
			break;
		}
	}

	public void BasePage_In(int Count)
	{
		Count_Base = Count;
		CheckState();

		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-427,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		// Bases[0] is centred first; SwitchBase at the end then issues moves for all three panels
		// according to Count.
		iTween.MoveTo(Bases[0].gameObject, iTween.Hash("x",0,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_BaseNext.gameObject, iTween.Hash("x",477,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Btn_BaseBack.gameObject, iTween.Hash("x",-477,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		SwitchBase(Count);
	}

	public void BasePage_Out(float Value)
	{
		// Resets to the first panel without calling CheckState, so GameAtPage is not updated here.
		Count_Base = 1;

		if(Value < 0)
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}
		else
		{
			iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		}

		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(Bases[0].gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Bases[1].gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		iTween.MoveTo(Bases[2].gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));

		iTween.MoveTo(Btn_BaseNext.gameObject, iTween.Hash("x",Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
		// The two arrows go to opposite sides: for Value 1500, the next arrow goes to 1500 and the
		// back arrow to -1500.
		iTween.MoveTo(Btn_BaseBack.gameObject, iTween.Hash("x",-Value,"time",0.5f, "islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutCubic));
	}
}
