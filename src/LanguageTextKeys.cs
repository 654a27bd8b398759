using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu texts shown in the chosen language; each key is an attribute of the language's
/// element in languageDoc.
/// </summary>
public class LanguageTextKeys : MonoBehaviour {

	public static LanguageTextKeys myScript;

	public Text Text_Play;
	public Text Text_Options;
	public Text Text_Store;
	public Text Text_Help;

	void Awake()
	{
		myScript = this;
	}

	public void LoadText()
	{
		Text_Play.text = languageSetup.mee.getTxtFromXml("Play");
		Text_Options.text = languageSetup.mee.getTxtFromXml("Options");
		Text_Store.text = languageSetup.mee.getTxtFromXml("Store");
		Text_Help.text = languageSetup.mee.getTxtFromXml("Help");
	}
}
