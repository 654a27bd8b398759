/*
 * Shows or hides a campaign's content depending on how many sniper and assault levels the player
 * has unlocked. CampaignCount is set per instance, and Start reads both counts from PlayerPrefs
 * before it calls CheckLock.
 */
using UnityEngine;

public class MissionsLockManager : MonoBehaviour {

	public static MissionsLockManager myScript;
	public int CampaignCount;
	public GameObject [] UnlockedContent;
	public GameObject LockedContent;

	public int Unlckd_SniperLvls;
	public int Unlckd_AssaultLvls;

	// Use this for initialization
	void Awake()
	{
		myScript = this; 
	}
	void Start () {
	
		Unlckd_SniperLvls = PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper);
		Unlckd_AssaultLvls = PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault);

		CheckLock(CampaignCount);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Both counts must be strictly above the threshold: with 6 sniper and 6 assault levels
	/// campaign 2 opens, and with 5 it stays locked. Any Value other than 2 or 3 changes nothing.
	/// </summary>
	void CheckLock(int Value)
	{
		switch(Value)
		{
		case 2:
		{
			if(Unlckd_SniperLvls>5 && Unlckd_AssaultLvls>5)
			{
				for(int i=0;i<UnlockedContent.Length;i++)
				{
					UnlockedContent[i].gameObject.SetActive(true);
				}
				LockedContent.gameObject.SetActive(false);
			}
			else
			{
				for(int i=0;i<UnlockedContent.Length;i++)
				{
					UnlockedContent[i].gameObject.SetActive(false);
				}
				LockedContent.gameObject.SetActive(true);
			}
		}
			break;
		case 3:
		{

			if(Unlckd_SniperLvls>10 && Unlckd_AssaultLvls>10)
			{
				for(int i=0;i<UnlockedContent.Length;i++)
				{
					UnlockedContent[i].gameObject.SetActive(true);
				}
				LockedContent.gameObject.SetActive(false);
			}
			else
			{
				for(int i=0;i<UnlockedContent.Length;i++)
				{
					UnlockedContent[i].gameObject.SetActive(false);
				}
				LockedContent.gameObject.SetActive(true);
			}

		}
			break;
		}
	}
}
