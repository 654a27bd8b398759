using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the alpha of this object's Image or Text to AlphaValue; with IsNeedImageFalse set, a fade
/// that ends at 0 deactivates the object.
/// </summary>
public class AlphaScript : MonoBehaviour {

	public float AlphaValue;
	public bool IsNeedImageFalse;

	public void AlphFade()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", GetComponent<Graphic>().color.a, "to", AlphaValue, "time", 0.25f,
		 "delay", 0, "easetype", iTween.EaseType.linear, "onupdate", "SetAlpha",
		 "oncomplete", "FadeDone", "oncompletetarget", gameObject));
	}

	public void SetAlpha(float Value)
	{
		Color FadeColor = GetComponent<Graphic>().color;
		FadeColor.a = Value;
		GetComponent<Graphic>().color = FadeColor;
	}

	public void FadeDone()
	{
		if(IsNeedImageFalse && AlphaValue == 0)
		{
			gameObject.SetActive(false);
		}
	}
}
