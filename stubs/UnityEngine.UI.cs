// Stand-in for Unity's UI components (UnityEngine.UI: Graphic, Text, Image, Button): plain data that the
// game's scripts set and the host program shows.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Button : MonoBehaviour { }
}
