/*
 * Fades out the task canvas and, 0.3 s later, swaps it for the play area canvas, fades in the
 * second image from 0 and asks GameManger to assign the level.
 */
using UnityEngine;

public class Task_Tween : MonoBehaviour {

    public static Task_Tween myScript;

    public GameObject TaskCanvas;
    public GameObject PlayAreaCanvas;

    public GameObject FadeImage;
    public GameObject FadeImage2;

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    void Awake()
    {
        myScript = this;
    }

    public void Task_Out()
    {
        FadeImage.GetComponent<AlphaScript>().AlphaValue = 1;
        FadeImage.GetComponent<AlphaScript>().AlphFade();
        // Invoke finds CanvasOff by its name string, so renaming that method means updating this
        // string too.
        Invoke("CanvasOff", 0.3f);
    }

    public void CanvasOff()
    {
        TaskCanvas.SetActive(false);
        PlayAreaCanvas.SetActive(true);
        FadeImage2.GetComponent<AlphaScript>().AlphaValue = 0;
        FadeImage2.GetComponent<AlphaScript>().AlphFade();
        GameManger.myScript.AssignLevel();
    }
   
}
