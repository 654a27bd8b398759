/*
 * Colors a row of level bars by the unlocked sniper level count saved in PlayerPrefs, applied on
 * Start and again whenever CheckUnLockBars is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class SniperLvlBars : MonoBehaviour {
	
	public static SniperLvlBars myScript;

	public int Ul_SniperLevels = 0; 

	public GameObject[] SniperBars;


	public Color LockedColor;
	public Color UnLockedColor; 

	void Awake()
	{
		myScript = this;
	}
	
	void Start()
	{
		
		Ul_SniperLevels = PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Sniper);

		CheckUnLockBars();

	}


	public void CheckUnLockBars()
	{
		for(int i=0; i< SniperBars.Length;i++){

			// A count of 4 unlocks bars 0 to 2; a count of 0 or 1 leaves all bars in the locked
			// color.
			if(i <Ul_SniperLevels-1)
			{
				SniperBars[i].GetComponent<Image>().color = UnLockedColor;
				
			}
			else
			{
				SniperBars[i].GetComponent<Image>().color = LockedColor;
			}

		}

	}

}
