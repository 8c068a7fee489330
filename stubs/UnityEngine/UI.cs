// Stand-in for Unity's UI (UnityEngine.UI) and the event-system namespace. The widgets hold their
// values; a change of a Text is what the player sees, so it is printed ("object: text").
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		string shown = "";
		public Color color = Color.black;
		public int fontSize = 14;
		// A script that sets a text twice a frame (a rough value, then the formatted one) makes it
		// flip in between frames the screen never shows: a value this text was set to in the same
		// or the previous frame is not printed again, as with Debug.Log.
		HashSet<string> lastFrame = new HashSet<string>(), thisFrame = new HashSet<string>();
		int frame = -1;
		public string text
		{
			get { return shown; }
			set
			{
				value = value ?? "";
				if (frame != Engine.FrameCount) { lastFrame = frame == Engine.FrameCount - 1 ? thisFrame : new HashSet<string>(); thisFrame = new HashSet<string>(); frame = Engine.FrameCount; }
				bool fresh = thisFrame.Add(value) && !lastFrame.Contains(value);
				if (value != shown && gameObjectRef != null && fresh) Engine.Log(name + ": " + Engine.OneLine(value));
				shown = value;
			}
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
		public float minValue;
		public float maxValue = 1;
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

	public class GridLayoutGroup : MonoBehaviour
	{
		public Vector2 cellSize;
		public Vector2 spacing;
	}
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
