using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Game's statics, Social.Active and PlayerPrefs are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh scene through the player's own scene code, with its own preferences file,
/// and drives it with the player's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const string Play = "tap 640 700", Leaderboard = "tap 640 940", Achievements = "tap 640 1100", Credits = "tap 640 1260";
	protected const string Sound = "tap 120 1520", Music = "tap 120 1720", Facebook = "tap 1160 1520", Twitter = "tap 1160 1720";
	protected const string Left = "tap 320 1600", Right = "tap 960 1600", Exit = "tap 288 1168", Board = "tap 636 1168", Retry = "tap 984 1168";

	readonly StringWriter _log = new StringWriter();
	protected readonly string PreferencesFile = Path.GetTempFileName();
	protected Game Game;

	protected GameTest()
	{
		Console.SetOut(_log);
	}

	public void Dispose()
	{
		File.Delete(PreferencesFile);
	}

	/// <summary>
	/// Starts the game on a preferences file that holds the given lines.
	/// </summary>
	protected void Start(params string[] savedPreferences)
	{
		File.WriteAllLines(PreferencesFile, savedPreferences);
		Game.SideScrollInfoActive = false;
		Game = GameScene.Build(PreferencesFile);
	}

	/// <summary>
	/// Ends the game as the player does, then starts it again on the same preferences file.
	/// </summary>
	protected void Restart()
	{
		Engine.SendAll("OnApplicationQuit");
		Game = GameScene.Build(PreferencesFile);
	}

	protected static void Do(params string[] commands)
	{
		foreach(string command in commands)
			Assert.True(Host.Run(command), command);
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Output()
	{
		string output = _log.ToString();
		_log.GetStringBuilder().Clear();
		return output;
	}

	protected static string Screen()
	{
		string look = Host.Look();
		return look.Substring(0, look.IndexOf("objects"));
	}

	protected static GameObject Object(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	protected static IEnumerable<GameObject> Enemies()
	{
		return Engine.Objects.Where(o => o.tag.StartsWith("Colour")).ToList();
	}

	protected static IEnumerable<GameObject> Notices(string material)
	{
		return Engine.Objects.Where(o => o.tag == "SideScrollInfo" && o.renderer.material.name == material).ToList();
	}

	protected static string Glow()
	{
		return Object("DefenseSurfaceGlow").renderer.material.name;
	}

	/// <summary>
	/// Plays on for the given seconds, turning the surface, frame by frame, to the colour of the
	/// lowest enemy (or away from it, to lose), through the game's own colour switch.
	/// </summary>
	protected void PlayOn(float seconds, bool match = true, Action everyFrame = null)
	{
		for(int frame = 0; frame < seconds * 60; frame++)
		{
			GameObject next = Enemies().Where(e => e.transform.position.y > -4).OrderBy(e => e.transform.position.y).FirstOrDefault();
			string colour = next == null ? null : GameStatics.DefenseSurfaceGlow[Array.IndexOf(GameStatics.SurfaceColourTag, next.tag)];
			for(int i = 0; next != null && i < 5 && (Glow() == colour) != match; i++)
				Game.ChangeSurfaceColour(true);
			Engine.Frame();
			everyFrame?.Invoke();
		}
	}

	/// <summary>
	/// Plays until the run is lost to an enemy of another colour.
	/// </summary>
	protected void Lose()
	{
		while(Game.IsGameOn())
			PlayOn(Engine.FrameTime, false);
		Engine.Frame();
	}
}
