/*
 * Colors a row of level bars by the saved count of unlocked assault levels, read from PlayerPrefs
 * on Start; CheckUnLockBars can be called again after the count changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssaultLevelBars : MonoBehaviour {
	
	public static AssaultLevelBars myScript;

	public int Ul_AssaultLevels = 0; 
	
	public GameObject[] SniperBars;


	public Color LockedColor;
	public Color UnLockedColor; 
	
	void Awake()
	{
		myScript = this;
	}
	
	void Start()
	{

		Ul_AssaultLevels = PlayerPrefs.GetInt(MyGamePrefs.UnlckLevels_Assault);

		CheckUnLockBars();

	}
	
	
	public void CheckUnLockBars()
	{
		for(int i=0; i< SniperBars.Length;i++){
			
			// Bar i is unlocked when i < count - 1, so a count of 3 unlocks bars 0 and 1; a
			// missing key reads 0 and locks every bar.
			if(i <Ul_AssaultLevels-1)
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
