using UnityEngine;

public class GunShopBtnsManager : MonoBehaviour {

	public static GunShopBtnsManager myScript;

	public GameObject[] GunShopBtns;

	void Awake()
	{
		myScript = this;
	}

	// Puts every gun-shop button back on its first texture.
	public void ChangeTex()
	{
		for (int i = 0; i < GunShopBtns.Length; i++) {
			GunShopBtns[i].GetComponent<UIBtn_MainManager>().BtnTexture.mainTexture = GunShopBtns[i].GetComponent<UIBtn_MainManager>().Tex[0];
		}
	}
}
