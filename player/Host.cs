// The host's part that Unity plays on a device: touches, the back key and time, in the 1280x1920 design space.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	public const string Commands = "commands: tap X Y | hold X Y SECONDS | back | wait SECONDS | look";

	/// <summary>
	/// Runs one command line; false when it is not a command.
	/// </summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray();
		if(numbers.Any(float.IsNaN))
			return false;
		switch(words.FirstOrDefault() + "/" + numbers.Length)
		{
			case "tap/2": Hold(numbers[0], numbers[1], 0); return true;
			case "hold/3": Hold(numbers[0], numbers[1], numbers[2]); return true;
			case "back/0": Back(); return true;
			case "wait/1": Wait(numbers[0]); return true;
			case "look/0": Console.Write(Look()); return true;
			default: return false;
		}
	}

	/// <summary>
	/// Presses at a design-space point, keeps the finger there for the given seconds, then lifts it.
	/// </summary>
	public static void Hold(float x, float y, float seconds)
	{
		Vector2 point = new Vector2(x * Screen.width / 1280f, y * Screen.height / 1920f);
		Frame(new Event { type = EventType.MouseDown, mousePosition = point });
		Wait(seconds);
		Frame(new Event { type = EventType.MouseUp, mousePosition = point });
	}

	public static void Back()
	{
		Frame(new Event { type = EventType.KeyDown, keyCode = KeyCode.Escape });
	}

	public static void Wait(float seconds)
	{
		for(int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
			Frame();
	}

	static void Frame(params Event[] events)
	{
		if(!Engine.Quitting)
			Engine.Frame(events);
	}

	/// <summary>
	/// What the last Repaint drew, in screen pixels, and the scene objects with a visible renderer.
	/// </summary>
	public static string Look()
	{
		StringBuilder text = new StringBuilder("screen " + Screen.width + "x" + Screen.height + "\n");
		foreach(Drawn drawn in Engine.Drawn)
			text.AppendLine(FormattableString.Invariant($"  {drawn.Kind} {drawn.Rect.x:0},{drawn.Rect.y:0} {drawn.Rect.width:0}x{drawn.Rect.height:0} {Regex.Replace(drawn.Content, "<[a-z/][^<>]*>", "").Replace("\n", " ")}"));
		text.AppendLine("objects");
		foreach(GameObject o in Engine.Objects.Where(o => o.renderer != null && o.renderer.enabled))
			text.AppendLine(FormattableString.Invariant($"  {o.name} [{o.tag}] ({o.transform.position.x:0.00}, {o.transform.position.y:0.00}) {o.renderer.material?.name}"));
		return text.ToString();
	}
}
