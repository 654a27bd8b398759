/*
 * Loads a bundled XML language document, picks the active language from the saved or system
 * language, and serves its strings. Awake sets the static instance, then Start parses the
 * Resources text asset. It then chooses the language node under the choco root, records its name
 * as a path prefix, fires languageSetupEvent, and fills languagesList from the root's language
 * attributes. getTxtFromXml reads attributes from the chosen node, so it needs Start to have run
 * first.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Xml;

using System.Collections.Generic;
using UnityEngine;
using System.Threading;
using Debug = UnityEngine.Debug;




 public class languageSetup : MonoBehaviour {

	public const string DOWNLOAD_XML_URL = "http://langdata.example/languageDoc.xml";
	static WebClient webClient = new WebClient();
	internal static XmlDocument xmlLangDoc;


	Thread thread;
	static Stopwatch sw;
	
	public delegate void langSetup();
	public static event langSetup languageSetupEvent;


	bool isXmlDownloaded = false; 
	
	public XmlNode selectedLanguage;

	public static languageSetup langObj;
	public string localLanguage;

	string returnedTxt;
	public string resLoadPath;
	public enum languages {English,French,German,Spanish,Italian,Portuguese,Japanese,Korean,Russian,Turkish,Thailand,SaudiArabia}
	public static languageSetup mee;

	public List<string> languagesList;
	void Awake()
	{
		mee = this;

	}
	

	void Start () {
	
		readLocalData ();




	}



	void readLocalData()
	{
		
		Debug.LogWarning ("language setup Reading xml from resources..");

		xmlLangDoc = new XmlDocument();
		TextAsset textAsset = (TextAsset)  Resources.Load("languageDoc");


		xmlLangDoc.LoadXml(textAsset.text);

		xmlReady ();

	}



	void xmlReady()
	{	
		//If the system langauge var 'localLanguage' not found we will use english as default
		localLanguage = Application.systemLanguage.ToString();
		Debug.Log ("System language="+Application.systemLanguage.ToString());
		// On the first run the system language name is stored, and on later runs the stored name
		// is used.
		if (!PlayerPrefs.HasKey ("selectedLanguage")) {
			PlayerPrefs.SetString ("selectedLanguage", localLanguage);
		} else {

			localLanguage=PlayerPrefs.GetString ("selectedLanguage",localLanguage);
		}


		setLanguage (localLanguage);

		XmlNode languagesSplitMain = xmlLangDoc.SelectNodes("choco")[0];
		
		
		languagesList.Clear ();
		for (int i = 0; i < languagesSplitMain.ChildNodes.Count; i++) {
			if (languagesSplitMain.ChildNodes[i].Attributes.GetNamedItem("language")!=null) {
				
				languagesList.Add (languagesSplitMain.ChildNodes[i].Attributes.GetNamedItem("language").Value);
			}
		}
		
	}





	//set system localLanguage
	public void setLanguage(string localLang)
	{
		bool setFlag = false;
		int totalLang = Enum.GetNames (typeof(languages)).Length;

		// Matching is by substring in enum order and stops at the first hit, so "French" selects
		// French, while an unmatched name such as "Chinese" falls back to English.
		for (int i=0; i< totalLang; i++) {
							
			if (localLang.Contains( ((languages)i).ToString ())) {
			
				selectLanguage((languages)i);
				LanguageTextKeys.myScript.LoadText();
				setFlag=true;
				break;
				
			}
		}

		//if system language not present in our xml file then load english default. 		
		if(setFlag==false){	
			selectLanguage (languages.English);
			LanguageTextKeys.myScript.LoadText();
		}

	}



	//selecting data from xml
	void selectLanguage(languages langType)
	{
		print ("Lang :"+langType);

		// Looks up the child of choco named after the enum value, and resLoadPath gets that same
		// name followed by a slash.
		selectedLanguage = languageSetup.xmlLangDoc.SelectSingleNode ("choco/"+langType.ToString ());

		resLoadPath = langType.ToString()+"/";

		Debug.Log ("selectedLanguage="+selectedLanguage.InnerXml+" _"+langType);

		if (languageSetupEvent != null) {
			languageSetupEvent();
		}

	}



	public string getTxtFromXml(string attributeValue)
	{
		returnedTxt = "";
		// Returns an empty string when the attribute is absent or empty, and its value otherwise.
		if (selectedLanguage.Attributes.GetNamedItem (attributeValue)!=null &&  selectedLanguage.Attributes.GetNamedItem (attributeValue).Value.Length>0) {
			returnedTxt = selectedLanguage.Attributes.GetNamedItem (attributeValue).Value;
		} 
	

		return returnedTxt;
	}


}
