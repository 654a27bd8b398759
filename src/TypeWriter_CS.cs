using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Types Word into this object's Text, one letter every LetterDelay seconds.
/// </summary>
public class TypeWriter_CS : MonoBehaviour
{
	public string Word;
	public float LetterDelay = 0.05f;

	public void StartTyping()
	{
		StartCoroutine("TypeWord");
	}

	IEnumerator TypeWord()
	{
		Text Txt = GetComponent<Text>();
		Txt.text = "";
		for (int i = 0; i < Word.Length; i++)
		{
			Txt.text += Word[i];
			yield return new WaitForSeconds(LetterDelay);
		}
	}
}
