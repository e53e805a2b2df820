// Stand-in for the Unity engine: the immediate-mode GUI, answering the host's mouse and recording the Repaint.
namespace UnityEngine
{
	public enum EventType
	{
		MouseDown,
		MouseUp,
		KeyDown,
		Repaint
	}

	public class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public KeyCode keyCode;

		public static Event current { get; internal set; }
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyle
	{
		public static readonly GUIStyle none = new GUIStyle();

		public TextAnchor alignment;
		public int fontSize;
	}

	public class GUIContent
	{
		public static readonly GUIContent none = new GUIContent(string.Empty, string.Empty);

		public string text;
		public string tooltip;

		public GUIContent(string text, string tooltip)
		{
			this.text = text;
			this.tooltip = tooltip;
		}
	}

	/// <summary>
	/// Rects are placed on the screen through matrix. Button is true in the MouseUp event when the press
	/// and the release lie inside it; RepeatButton in every other event while the mouse is held inside it.
	/// </summary>
	public static class GUI
	{
		static bool _held;
		static Vector2 _mouse;
		static Vector2 _pressed;

		public static Matrix4x4 matrix;
		public static GUISkin skin;
		public static string tooltip;

		internal static void Begin(Event e)
		{
			Event.current = e;
			matrix = Matrix4x4.identity;
			tooltip = string.Empty;
			if(e.type == EventType.MouseDown || e.type == EventType.MouseUp)
			{
				_held = e.type == EventType.MouseDown;
				_mouse = e.mousePosition;
				if(_held)
					_pressed = _mouse;
			}
		}

		/// <summary>
		/// Places the rect on the screen, records it during Repaint and tells whether the mouse is over it.
		/// </summary>
		static bool Draw(string kind, ref Rect position, string content)
		{
			position = new Rect(position.x * matrix.m00, position.y * matrix.m11, position.width * matrix.m00, position.height * matrix.m11);
			if(Event.current.type == EventType.Repaint)
				Engine.Drawn.Add(new Drawn(kind, position, content));
			return position.Contains(_mouse);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", ref position, text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", ref position, text);
		}

		public static void Box(Rect position, GUIContent content)
		{
			Box(position, content, GUIStyle.none);
		}

		public static void Box(Rect position, GUIContent content, GUIStyle style)
		{
			Draw("Box", ref position, content.text);
		}

		public static void Box(Rect position, Texture image, GUIStyle style)
		{
			if(image != null)
				Draw("Box", ref position, image.name);
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", ref position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if(image != null)
				Draw("Texture", ref position, image.name);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, new GUIContent(text, string.Empty));
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, new GUIContent(text, string.Empty));
		}

		public static bool Button(Rect position, GUIContent content)
		{
			bool over = Draw("Button", ref position, content.text);
			if(over)
				tooltip = content.tooltip;
			return over && Event.current.type == EventType.MouseUp && position.Contains(_pressed);
		}

		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			return Draw("RepeatButton", ref position, text) && _held;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text = text.Length > maxLength ? text.Substring(0, maxLength) : text;
			Draw("TextField", ref position, text);
			return text;
		}
	}
}
