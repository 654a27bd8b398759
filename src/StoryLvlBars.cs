/*
 * Colors a row of level bars by the saved count of unlocked story levels, loading the count on
 * Start and then recoloring each bar's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoryLvlBars : MonoBehaviour {
	
	public static StoryLvlBars myScript;
	
	public int Ul_StoryLevels = 0; 
	
	public GameObject[] SniperBars;
	
	
	public Color LockedColor;
	public Color UnLockedColor; 
	
	void Awake()
	{
		myScript = this;
	}
	
	void Start()
	{
		
		Ul_StoryLevels = PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Story);
		
		CheckUnLockBars();
		
	}
	
	
	public void CheckUnLockBars()
	{
		for(int i=0; i< SniperBars.Length;i++){
			
			// The unlock test is i < count - 1, so a count of 2 unlocks only bar 0, and a count of
			// 0 locks all bars.
			if(i <Ul_StoryLevels-1)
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
