/*
 * Sells in-game packs for other in-game currencies and hands real-money packs to Google in-app
 * billing. CheckGoldPurchase trades rubies for gold and CheckCashPurchase trades gold for cash,
 * and each refreshes the menu totals through MenuManager after a sale. The price and content
 * arrays are parallel and are set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class PackLogic : MonoBehaviour {

	public static PackLogic myScript;

	public int [] GoldPackPrices;
	public int [] GoldPackContent;

	public int [] CashPackPrices;
	public int [] CashPackValueContent;

	[HideInInspector]
	public int Total_Cash;
	[HideInInspector]
	public int Total_Gold;
	[HideInInspector]
	public int Total_Rubies;

	public GameObject[] StoreBtns;

	//-----------------------
	public Text[] Text_RubiePacks;

	void Awake()
	{
		myScript = this;
	}

	void Start()
	{
		for(int i=0;i<Text_RubiePacks.Length;i++)
		{
			// Each label shows the text stored under its SKU, or "Buy" when none is saved; labels
			// and SKUs share an index.
			Text_RubiePacks[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i],"Buy");
		}
	}
	void Update()
	{

	}
	public void Puchase_Check(int Count)
	{
		// Count is a 0-based SKU index here, unlike the 1-based pack numbers used below.
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[Count]);
	}
	//--------------------------------------------------------------------------
	public void CheckGoldPurchase(int PackCount)
	{
		LoadValues();

		// PackCount is 1-based: with GoldPackPrices {10, 25}, pack 2 costs 25 rubies and adds
		// GoldPackContent[1] gold. When the rubies are short, nothing is saved.
		if(Total_Rubies>=GoldPackPrices[PackCount-1])
		{
			print("Have Sufficient Money : Pack Purchased");
			// LoadValues only feeds the check above; this write reads PlayerPrefs again.
			PlayerPrefs.SetInt(MyGamePrefs.Total_Rubies,(PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies)-GoldPackPrices[PackCount-1]));
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)+GoldPackContent[PackCount-1]));
			print("Total Rubies : "+PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies));
			print("Total Gold : "+PlayerPrefs.GetInt(MyGamePrefs.Total_Gold));
			MenuManager.myScript.Check_Values();
		}
		else
		{
			print("Dont Have Sufficient Money : Popup Here");
		}
	}
	//--------------------------------------------------------------------------
	public void CheckCashPurchase(int PackCount)
	{
		LoadValues();
		
		if(Total_Gold>=CashPackPrices[PackCount-1])
		{
			print("Have Sufficient Money : Pack Purchased");
			PlayerPrefs.SetInt(MyGamePrefs.Total_Gold,(PlayerPrefs.GetInt(MyGamePrefs.Total_Gold)-CashPackPrices[PackCount-1]));
			PlayerPrefs.SetInt(MyGamePrefs.Total_Cash,(PlayerPrefs.GetInt(MyGamePrefs.Total_Cash)+CashPackValueContent[PackCount-1]));
			print("Total Gold : "+PlayerPrefs.GetInt(MyGamePrefs.Total_Gold));
			print("Total Cash : "+PlayerPrefs.GetInt(MyGamePrefs.Total_Cash));
			MenuManager.myScript.Check_Values();
		}
		else
		{
			print("Dont Have Sufficient Money : Popup Here");
		}
	}
	void LoadValues()
	{
		Total_Cash = PlayerPrefs.GetInt(MyGamePrefs.Total_Cash);
		Total_Gold = PlayerPrefs.GetInt(MyGamePrefs.Total_Gold);
		Total_Rubies = PlayerPrefs.GetInt(MyGamePrefs.Total_Rubies);
	}
}
