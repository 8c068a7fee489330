// Stand-in for Unity's UI (UnityEngine.UI) and the event-system namespace. The widgets hold their
// values; a change of a Text is what the player sees, so it is printed ("object: text") as the
// frame shows it (see Engine.TextShown).
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		string shown = "";
		public Color color = Color.black;
		public int fontSize = 14;
		public string text
		{
			get { return shown; }
			set { shown = value ?? ""; if (gameObjectRef != null) Engine.TextShown(this, shown); }
		}
	}

	public class InputField : MonoBehaviour
	{
		public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
		public string text = "";
		public int characterLimit;
		public ContentType contentType;
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn;
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Image : MonoBehaviour
	{
		public float fillAmount = 1;
		public Color color = Color.white;
	}

	public class RawImage : MonoBehaviour
	{
		public Color color = Color.white;
		public Texture texture;
	}

	public class ScrollRect : MonoBehaviour { }

	public class Shadow : MonoBehaviour
	{
		public Color effectColor = Color.black;
	}

	public class Outline : Shadow { }

	public class GridLayoutGroup : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
	// Placeholder: the game imports this namespace and uses none of its types.
	public static class EventSystem { }
}

namespace UnityEngine.SceneManagement
{
	// Placeholder: the game imports this namespace and uses none of its types.
	public static class SceneManager { }
}
