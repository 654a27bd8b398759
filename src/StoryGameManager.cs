/*
 * Runs the assault-rifle part of a story mission using LMSnowSniper's level and player data. Start
 * reads the chosen assault gun, which is 1-based, and places it at the camera point for the
 * current level. SwitchToSniper sets the story flag, and one second later AssignLevelTask swaps
 * LMSnowSniper's player for the assault gun behind a short fade.
 */
using UnityEngine;

public class StoryGameManager : MonoBehaviour {

	public static StoryGameManager myScript;
	public GameObject[] AssaultGuns;
	public GameObject[] GunObj;

	public GameObject[] PlayerCameras;
	public GameObject[] CamPos2;
	public GameObject [] Targets2;
	public float[] PayerFarValues;
	public int SelectedGun;
	public bool IsNeedToSetFar;
	public int[] BossEnemy;
	//--------------
	public GameObject FadeImage;

	void Awake()
	{
		myScript = this;
		MyGamePrefs.Is_StoryMission = true;
	}
	void Start () 
	{
		SelectedGun = PlayerPrefs.GetInt(MyGamePrefs.SelectedAssault_GunNo);

		SetPlayerPos();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void SwitchToSniper()
	{
		LMSnowSniper.myScript.Is_Story = true;
		// Invoke calls methods by name, so renaming AssignLevelTask, FadeImageOut or
		// FalseFadeImage breaks these delayed calls without a compile error.
		Invoke("AssignLevelTask",1);
	}

	public void SetPlayerPos()
	{
		AssaultGuns[SelectedGun-1].transform.localPosition = CamPos2[(LMSnowSniper.myScript.SelectedLevel-1)].transform.localPosition;
		AssaultGuns[SelectedGun-1].transform.localRotation = CamPos2[(LMSnowSniper.myScript.SelectedLevel-1)].transform.localRotation;
	}
	public void CheckFire(bool Fire)
	{
		GunObj[SelectedGun-1].GetComponent<GenericShooter_Assault>().CheckFire(Fire);
	}
	public void AssignLevelTask()
	{
		FadeImage.gameObject.SetActive(true);
		FadeImage.GetComponent<AlphaScript>().AlphaValue = 1;
		FadeImage.GetComponent<AlphaScript>().AlphFade();

		Invoke("FadeImageOut",0.3f);

		// Targets come from GameManger's level number while the position comes from
		// LMSnowSniper's; both are 1-based, so level 3 uses Targets2[2] and CamPos2[2].
		Targets2[GameManger.myScript.SelectedLevel-1].SetActive(true);
		AssaultGuns[SelectedGun-1].transform.localPosition = CamPos2[(LMSnowSniper.myScript.SelectedLevel-1)].transform.localPosition;
		AssaultGuns[SelectedGun-1].transform.localRotation = CamPos2[(LMSnowSniper.myScript.SelectedLevel-1)].transform.localRotation;

		LMSnowSniper.myScript.Player[LMSnowSniper.myScript.SelectedGun-1].gameObject.SetActive(false);
		AssaultGuns[SelectedGun-1].gameObject.SetActive(true);
		ShowZoomValue.myScript.ZoomValue = GunObj[SelectedGun-1].GetComponent<GenericShooter_Assault>().ZoomMiltiplier;

	}
	/// <summary>
	/// Fades back to 0 and hides the image 0.2 seconds later, which is 0.5 seconds after
	/// AssignLevelTask started the fade.
	/// </summary>
	public void FadeImageOut()
	{
		Invoke("FalseFadeImage",0.2f);
		FadeImage.GetComponent<AlphaScript>().AlphaValue = 0;
		FadeImage.GetComponent<AlphaScript>().AlphFade();
	}
	public void FalseFadeImage()
	{
		FadeImage.gameObject.SetActive(false);
	}
}
