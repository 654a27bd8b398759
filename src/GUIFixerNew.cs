/*
 * Resizes legacy GUITexture and GUIText elements for the current screen, taking 1280×800 as the
 * layout the textures were drawn for. Textures from GUIObj's children and from MyGUITextures are
 * scaled by that ratio, while FullScreen-tagged ones and FullScreenTex are stretched over the
 * whole screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIFixerNew : MonoBehaviour
{
	public GUITexture[] MyGUITextures;
	public GUIText[] Texts;
	public GUITexture[] FullScreenTex;
	
	float GUIPageWidth, GUIPageHeight;
	public GameObject GUIObj;
	public List<Component> GUIObjs;
	int TextValue;
	float GUITextureHeight, GUITextureWidth;
	
	void Start()
	{
		GUIPageWidth = 1280;
		GUIPageHeight = 800;
		TextValue = Screen.width;
		if (GUIObj != null)
		{
			// GetComponentsInChildren also returns a GUITexture on GUIObj itself.
			GUIObjs = new List<Component>(GUIObj.GetComponentsInChildren(typeof(GUITexture)));


		}
		Invoke("GUIFixing", 0.0f);
	}	
	
	
	
	void GUIFixing()
	{
		for (int i=0; i<GUIObjs.Count; i++)
		{
			if (GUIObjs[i].gameObject.tag != "FullScreen")
			{
				GuiTextureSizer(GUIObjs[i].gameObject.GetComponent<GUITexture>());
			}
			if (GUIObjs[i].gameObject.tag == "FullScreen")
			{
				GUIObjs[i].GetComponent<GUITexture>().transform.position = new Vector3(0,0,GUIObjs[i].GetComponent<GUITexture>().transform.position.z);
				GUIObjs[i].GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width, Screen.height);	
			}
		}
		for (int i=0; i<MyGUITextures.Length; i++)
		{
			GuiTextureSizer(MyGUITextures[i]);
		}
		
		for (int i=0; i<Texts.Length; i++)
		{
			// Integer division: a screen 1280 pixels wide gives font size 23.
			Texts[i].fontSize = TextValue / 55;
		}
		
		for (int i=0; i<FullScreenTex.Length; i++)
		{
			FullScreenTex[i].transform.position = new Vector3(0,0,FullScreenTex[i].transform.position.z);
			FullScreenTex[i].GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width,Screen.height);
		}
	
	
	
	}
	
	void GuiTextureSizer(GUITexture GUITextureName)
	{	
		// Example: a 128×80 texture on a 1920×1200 screen gets a 192×120 inset.
		GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));	
	}
}
