/*
 * Holds data only: a button's texture widget, its textures, its label and its English texts.
 */
using UnityEngine;

public class UIBtn_MainManager : MonoBehaviour {

	public UITexture BtnTexture;
	public Texture[] Tex;
	public GameObject LblText;
	public string[] LblTextEN;
}
