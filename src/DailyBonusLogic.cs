using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a seven-day bonus row. The day difference since the last collection picks which claim
/// button is green. With eight buttons, ClimeBtns and RightMarks need at least eight elements each.
/// </summary>
public class DailyBonusLogic : MonoBehaviour {

	public static DailyBonusLogic myScript;
	[HideInInspector]
	public int Day_Open;
	[HideInInspector]
	public int Day_LastBonusCollected;
	[HideInInspector]
	public int Day_Diff;
	[HideInInspector]
	public int Day_LastBonusNo;
	[HideInInspector]
	public int Day_CurrentBonusNo;

	public GameObject[] ClimeBtns;
	public GameObject[] RightMarks;
	public Sprite GreenBar;
	public Sprite GryBar;
	
	void Awake()
	{
		myScript = this;

		// Missing keys are seeded with 0 so the GetInt reads in Start have a stored value.
		if(!PlayerPrefs.HasKey(MyGamePrefs.Day_Opened))
		{
			PlayerPrefs.SetInt(MyGamePrefs.Day_Opened,0);
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Day_Collected))
		{
			PlayerPrefs.SetInt(MyGamePrefs.Day_Collected,0);
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Day_LastBonusNo))
		{
			PlayerPrefs.SetInt(MyGamePrefs.Day_LastBonusNo,0);
		}
	}
	// Use this for initialization
	void Start () {

		Day_Open = System.DateTime.UtcNow.DayOfYear;
		Day_LastBonusCollected = PlayerPrefs.GetInt(MyGamePrefs.Day_Collected);
		Day_LastBonusNo = PlayerPrefs.GetInt(MyGamePrefs.Day_LastBonusNo);
		Day_CurrentBonusNo = Day_LastBonusNo+1;

		PlayerPrefs.SetInt(MyGamePrefs.Day_Opened,Day_Open);
		print("This Day :"+Day_Open+" Day_LastBonusCollected : "+Day_LastBonusCollected);
		print("Diff Day : "+(Day_Open - Day_LastBonusCollected));
		// Example: collected on day 40 and opened on day 43 gives 3. When the year rolls over,
		// DayOfYear restarts, so last year's length is added back.
		Day_Diff = (Day_Open - Day_LastBonusCollected);
		if(Day_Diff<0) Day_Diff += new System.DateTime(System.DateTime.UtcNow.Year-1,12,31).DayOfYear;
		CheckBonus();

	}

	public void CheckBonus()
	{
		// The GameFirstTime key is written here, so this branch runs once per install, and again
		// when more than seven days have passed, and offers the first button.
		if(!PlayerPrefs.HasKey(MyGamePrefs.GameFirstTime) || Day_Diff > 7)
		{
			PlayerPrefs.SetString(MyGamePrefs.GameFirstTime,"false");
			print("Give Day "+Day_CurrentBonusNo+" Bonus");
			ClimeBtns[0].GetComponent<Image>().sprite = GreenBar;
			RightMarks[0].gameObject.SetActive(false);
			ClimeBtns[0].GetComponent<Button>().enabled = true;
		}
		else
		{
			// A difference of 0 means today's bonus is already taken.
			switch(Day_Diff)
			{
			case 0:
			{
				ClimeBtns[0].GetComponent<Image>().sprite = GryBar;
				RightMarks[0].gameObject.SetActive(true);
				ClimeBtns[0].GetComponent<Button>().enabled = false;
			}
				break;
			case 1:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 2:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 3:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 4:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 5:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 6:
			{
				LockElseDays(Day_Diff);
			}
				break;
			case 7:
			{
				LockElseDays(Day_Diff);
			}
				break;
			}
		}
	}

	/// <summary>
	/// Buttons before Value are greyed and ticked. Button Value turns green and clickable, and
	/// later ones are greyed and unticked. Example: Value 3 ticks buttons 0 to 2 and opens button
	/// 3. With Value 7, buttons 0 to 6 are ticked and button 7 opens. A button below Day_LastBonusNo
	/// was taken already, so it is ticked instead of opened.
	/// </summary>
	public void LockElseDays(int Value)
	{
		for(int i=0;i<8;i++)
		{
			if(i<Value || i<Day_LastBonusNo)
			{
				ClimeBtns[i].GetComponent<Image>().sprite = GryBar;
				RightMarks[i].gameObject.SetActive(true);
				ClimeBtns[i].GetComponent<Button>().enabled = false;
			}
			if(i==Value && i>=Day_LastBonusNo)
			{
				ClimeBtns[i].GetComponent<Image>().sprite = GreenBar;
				ClimeBtns[i].GetComponent<Button>().enabled = true;
			}
			if(i>Value)
			{
				ClimeBtns[i].GetComponent<Image>().sprite = GryBar;
				RightMarks[i].gameObject.SetActive(false);
				ClimeBtns[i].GetComponent<Button>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Value is 1-based and greys ClimeBtns[Value-1]. Only day 1 stores today as the collected day.
	/// Every claim stores its day as the last bonus taken and disables its button, so it is not
	/// offered again.
	/// </summary>
	public void CheckBonusValue(int Value)
	{
		PlayerPrefs.SetInt(MyGamePrefs.Day_LastBonusNo,Value);
		ClimeBtns[Value-1].GetComponent<Button>().enabled = false;
		switch(Value)
		{
		case 1:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Day_Collected,Day_Open);
			PlayerPrefs.SetInt(MyGamePrefs.Total_Cash,(PlayerPrefs.GetInt(MyGamePrefs.Total_Cash)+100));
			MenuManager.myScript.Check_Values();
			ClimeBtns[0].GetComponent<Image>().sprite = GryBar;
			RightMarks[0].gameObject.SetActive(true);
		}
			break;
		case 2:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)+50));
			MenuManager.myScript.Check_Values();
			ClimeBtns[1].GetComponent<Image>().sprite = GryBar;
			RightMarks[1].gameObject.SetActive(true);
		}
			break;
		case 3:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies,(PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies)+10));
			MenuManager.myScript.Check_Values();
			ClimeBtns[2].GetComponent<Image>().sprite = GryBar;
			RightMarks[2].gameObject.SetActive(true);
		}
			break;	
		case 4:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Cash,(PlayerPrefs.GetInt(MyGamePrefs.Total_Cash)+500));
			MenuManager.myScript.Check_Values();
			ClimeBtns[3].GetComponent<Image>().sprite = GryBar;
			RightMarks[3].gameObject.SetActive(true);
		}
			break;	
		case 5:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)+100));
			MenuManager.myScript.Check_Values();
			ClimeBtns[4].GetComponent<Image>().sprite = GryBar;
			RightMarks[4].gameObject.SetActive(true);
		}
			break;	
		case 6:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies,(PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies)+20));
			MenuManager.myScript.Check_Values();
			ClimeBtns[5].GetComponent<Image>().sprite = GryBar;
			RightMarks[5].gameObject.SetActive(true);
		}
			break;	
		case 7:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)+100));
			PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies,(PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies)+100));
			MenuManager.myScript.Check_Values();
			ClimeBtns[6].GetComponent<Image>().sprite = GryBar;
			RightMarks[6].gameObject.SetActive(true);
		}
			break;	
		case 8:
		{
			PlayerPrefs.SetInt(MyGamePrefs.Total_Cash,(PlayerPrefs.GetInt(MyGamePrefs.Total_Cash)+500));
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)+100));
			PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies,(PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies)+20));
			MenuManager.myScript.Check_Values();
			ClimeBtns[7].GetComponent<Image>().sprite = GryBar;
			RightMarks[7].gameObject.SetActive(true);
		}
			break;	
		}
	}
}
