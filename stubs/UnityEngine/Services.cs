// Stand-in for the Unity engine: time, input, screen, randomness, the application, the log and PlayerPrefs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static Event[] events = new Event[0];

		/// <summary>
		/// True in the frame in which the host pressed that key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return events.Any(e => e.type == EventType.KeyDown && e.keyCode == key);
		}
	}

	/// <summary>
	/// The size is set by the host.
	/// </summary>
	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Random
	{
		static readonly System.Random _random = new System.Random();

		/// <summary>
		/// The top is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)_random.NextDouble() * (max - min);
		}
	}

	public static class Application
	{
		public static bool isEditor
		{
			get { return false; }
		}

		/// <summary>
		/// The host ends the loop after this frame and then sends OnApplicationQuit.
		/// </summary>
		public static void Quit()
		{
			Engine.Quitting = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[url] " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Values kept in memory, read on first use from the file that the host names; Save writes that file.
	/// </summary>
	public static class PlayerPrefs
	{
		static string _path;
		static Dictionary<string, string> _values;

		public static void UseFile(string path)
		{
			_path = path;
			_values = null;
		}

		static Dictionary<string, string> Values
		{
			get { return _values ??= File.Exists(_path) ? File.ReadAllLines(_path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>(); }
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(_path, Values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
