// Stand-in for Unity's UI (namespace UnityEngine.UI): the text and image components, drawn nowhere.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
		public int fontSize = 14;
		public Color color = Color.black;
		public RectTransform rectTransform { get; } = new RectTransform ();
	}

	public class Image : Behaviour {
		public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
	}
}
