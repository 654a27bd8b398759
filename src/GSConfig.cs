/*
 * Keeps leaderboard and achievement identifiers, unlock thresholds and a sign-in flag in static
 * fields. Start then loads per-object collection counts from PlayerPrefs, or stores the default
 * array when none is saved. The authentication handlers only set the flag.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	private static GSConfig obj;

	public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";
	public static string ACH_1="YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2="YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3="YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4="YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5="YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6="YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7="YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8="YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9="YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10="YOUR_ACHIEVEMENT_ID_10";
	public static string ACH_11=string.Empty; 
	public static string ACH_12=string.Empty;
	public static string ACH_13=string.Empty;
	public static string ACH_14=string.Empty;
	public static string ACH_15=string.Empty;

	
	public static string[] Ach_all=new string[]{};
	
	public static bool isSignG=false;

	/// <summary>
	/// Eighteen zeroed counters; Start may replace this with a stored array of a different length.
	/// </summary>
	public static int[] objCollectList = new int[18];

	public static int[] UnlockAchievementLevel = new int[] {5,10,20,40,50,75,90,101,125,150} ;
    public static int[] UnlockAchievementPowerups = new int[] {50,75,50,5,75} ;
    public static int[] UnlockAchievementUseBoosters = new int[] {1,3,4,1,4} ;

	void Awake () 
	{
		obj = this;
	}

	void Start ()
	{
		Debug.Log("------- GSCOnfig start::"+GSConfig.objCollectList.Length);
		print("------- GSCOnfig start 11::"+GSConfig.objCollectList.Length);
		// A saved array with one or more elements counts as existing data; an absent or empty key
		// writes the defaults, so the first run stores eighteen zeros.
		if(PlayerPrefsX.GetIntArray("objCollectedCount").Length>0)
		{
			Debug.Log("--GSConfig already have data");
			GSConfig.objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
		}
		else
		{
			Debug.Log("--GSConfig don't have data");
			PlayerPrefsX.SetIntArray("objCollectedCount",objCollectList);
		}
		print("------- GSCOnfig start 22::"+GSConfig.objCollectList.Length);
	}
	
	void Update () 
	{
	}

	void OnDisable()
	{
	}

	void authenticationSucceededEvent (string param) 
	{
		// The parameter is ignored; other code reads isSignG.
		isSignG = true;
	}
	
	void HandleAuthenticationFailedEvent (string param) 
	{
		Debug.Log ("Sign in failed GPG");
		isSignG=false;
	}

	public static void checkResqueAndBlockersAchievements()
	{
	}

}
