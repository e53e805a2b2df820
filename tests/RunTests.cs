/*
 * Tests of a run from the Play tap to its loss, pause, retry or exit. PlayOn steers the surface to
 * the lowest enemy's colour frame by frame and Lose steers away until the run ends; the checks
 * read screen text, enemy and notice objects, the printed log and the saved preferences.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void PlayStartsARunWithTwoColoursAndTheWavesIncomingNotice()
	{
		Start();
		Do(Play);

		Assert.True(Object("DefenseSurface").renderer.enabled);
		Assert.Equal("Panel_Glow_Red", Glow());
		string screen = Screen();
		foreach(string shown in new[] { "Score: 00", "Color_Red", "Color_Green", "Color_Hunter" })
			Assert.Contains(shown, screen);
		Assert.DoesNotContain("Color_Blue", screen);
		Assert.Equal("MusicAction2", Object("Music").GetComponent<AudioSource>().clip.name);
		// The notice starts sliding left at once and is gone within 3.5 seconds.
		GameObject notice = Notices("Alert_WavesIncoming").Single();
		float x = notice.transform.position.x;
		Do("wait 0.5");
		Assert.True(notice.transform.position.x < x);
		Do("wait 3");
		Assert.Empty(Notices("Alert_WavesIncoming"));
	}

	[Fact]
	public void EnemiesFallFromTheSpawnPlacesAndScoreOnlyOnTheirOwnColour()
	{
		Start();
		Do(Play, "wait 2.6");

		GameObject enemy = Enemies().Single();
		// Enemies enter in one of four lanes, 1.5 apart.
		Assert.Contains(enemy.transform.position.x, new[] { -2.25f, -0.75f, 0.75f, 2.25f });
		// Only two colours are active this early, so any tag other than Colour1 must be green.
		Assert.Equal(enemy.tag == "Colour1" ? "Enemy_Red" : "Enemy_Green", enemy.renderer.material.name);
		float y = enemy.transform.position.y;
		PlayOn(5);
		Assert.True(Game.GetScore() > 0);
		// The score is shown times ten, for example 3 as 30.
		Assert.Contains("Score: " + Game.GetScore() + "0", Screen());
		Assert.Contains("[sound] Gameplay_Hit", Output());

		int score = Game.GetScore();
		Lose();
		// Losing adds nothing to the score but counts one death.
		Assert.Equal(score, Game.GetScore());
		Assert.Equal(1, Game.playerPreferences.GetDeaths());
		Assert.Contains("Button_Retry", Screen());
	}

	[Fact]
	public void TapsAndHoldsStepTheSurfaceColourThroughTheActiveColours()
	{
		Start();
		Do(Play, Right);
		Assert.Equal("Panel_Glow_Green", Glow());
		// The colour marker moves one slot, from x 260 for the first colour to 320 for the second.
		Assert.Contains("Box 320,660 60x60 Color_Hunter", Screen());
		Do(Right);
		// With two colours active, stepping right from green wraps back to red.
		Assert.Equal("Panel_Glow_Red", Glow());
		Do(Left);
		Assert.Equal("Panel_Glow_Green", Glow());
		Assert.Contains("Box 320,660 60x60 Color_Hunter", Screen());

		Output();
		Do("hold 960 1600 1");
		// A one-second hold steps the colour five times, each with a sound; the split gives one
		// piece more than the matches.
		Assert.Equal(5, Output().Split("[sound] Gameplay_Button_Color").Length - 1);
	}

	[Fact]
	public void NewColoursUnlockAfter20Then40Then60SecondsAndEveryActiveColourFalls()
	{
		Start();
		Do(Play);
		HashSet<string> fallen = new HashSet<string>();
		// Collects the tags of enemies seen above y 5.8, before they have fallen far.
		void Fallen() => fallen.UnionWith(Enemies().Where(e => e.transform.position.y > 5.8f).Select(e => e.tag));

		PlayOn(19.5f);
		// Blue unlocks between 19.5 and 20.5 seconds, with one colour notice.
		Assert.DoesNotContain("Color_Blue", Screen());
		PlayOn(1);
		Assert.Contains("Color_Blue", Screen());
		Assert.Single(Notices("Alert_Color"));
		// Yellow is still locked at 59.5 seconds and comes by 60.5, so the next 59 seconds must
		// see all four colours fall.
		PlayOn(39);
		Assert.DoesNotContain("Color_Yellow", Screen());
		PlayOn(1);
		fallen.Clear();
		PlayOn(59, true, Fallen);
		Assert.Equal(new[] { "Colour1", "Colour2", "Colour3", "Colour4" }, fallen.OrderBy(t => t));
		// Violet follows by 120.5 seconds, after which all five colours fall.
		PlayOn(1);
		Assert.Contains("Color_Violet", Screen());
		fallen.Clear();
		PlayOn(60, true, Fallen);
		Assert.Equal(GameStatics.SurfaceColourTag, fallen.OrderBy(t => t));

		// A new run goes back to two colours, and so does the walk of the spawned colours, even from the fifth.
		while(!Enemies().Any(e => e.transform.position.y > 5.8f && e.tag == "Colour5"))
			PlayOn(Engine.FrameTime);
		// Back pauses the run and Retry on the popup starts a new one.
		Do("back", Retry);
		fallen.Clear();
		PlayOn(15, true, Fallen);
		Assert.Equal(new[] { "Colour1", "Colour2" }, fallen.OrderBy(t => t));
	}

	[Fact]
	public void SpeedUpsMakeEnemiesFallFasterWithTheSpeedNotice()
	{
		Start();
		Do(Play, "wait 3");

		float before = Fall();
		// Counting from Play, the speed notice is absent at 8.5 seconds and present by 10.
		PlayOn(4.5f);
		Assert.Empty(Notices("Alert_Speed"));
		PlayOn(1.5f);
		Assert.Single(Notices("Alert_Speed"));
		// The newest enemy must now fall more than 0.1 further per second.
		Assert.True(Fall() > before + 0.1f);
	}

	/// <summary>
	/// How far the newest enemy falls in one second.
	/// </summary>
	float Fall()
	{
		// The newest enemy is the highest, last in ascending order of y.
		Transform newest = Enemies().OrderBy(e => e.transform.position.y).Last().transform;
		float y = newest.position.y;
		PlayOn(1);
		return y - newest.position.y;
	}

	[Fact]
	public void PassingTheSavedBestShowsTheHighScoreNoticeOnceARun()
	{
		Start("Score=1");
		Do(Play);
		HashSet<GameObject> shown = new HashSet<GameObject>();

		// The saved best of 1 is passed at a score of 2; the set gathers each distinct notice
		// object until the score reaches 4.
		while(Game.GetScore() < 4)
			PlayOn(1, true, () => shown.UnionWith(Notices("Alert_Highscore")));

		Assert.Single(shown);
	}

	[Fact]
	public void NoticesSlideInSlowDownLeaveAndHoldBackTheNextOne()
	{
		Start();
		Do(Play);
		Transform notice = Notices("Alert_WavesIncoming").Single().transform;
		List<float> steps = new List<float>();
		// Records how far the notice moves left in each frame while a side notice is active.
		for(float x = notice.position.x; Game.SideScrollInfoActive; x = notice.position.x)
		{
			PlayOn(Engine.FrameTime);
			steps.Add(x - notice.position.x);
		}
		// It enters at 0.5 a frame, slows to no less than 0.05 and leaves at 0.5 again, ending at
		// x -9 or beyond.
		Assert.True(notice.position.x <= -9);
		Assert.Equal(0.5f, steps.First(), 3);
		Assert.Equal(0.05f, steps.Where(s => s > 0).Min(), 3);
		Assert.Equal(0.5f, steps.Last(), 3);

		PlayOn(17);
		// Another notice shown before the colour notice appears keeps that one back until the
		// other has gone.
		Game.ShowSideScrollInfo(new Material { name = "Alert_Other" });
		PlayOn(1);
		Assert.Empty(Notices("Alert_Color"));
		PlayOn(2);
		Assert.Empty(Notices("Alert_Other"));
		Assert.Single(Notices("Alert_Color"));
	}

	[Fact]
	public void LossSavesReportsAndShowsThePopupWithTheBanner()
	{
		Start();
		Do(Play);
		PlayOn(7);
		int score = Game.GetScore();
		Lose();
		Do("wait 1");

		string output = Output();
		Assert.Contains("[sound] Gameplay_Lose", output);
		Assert.Single(output.Split('\n'), "[ad] banner shown");
		string saved = File.ReadAllText(PreferencesFile);
		Assert.Contains("Score=" + score, saved);
		Assert.Contains("Plays=1", saved);
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_highscore);
		Social.ShowAchievementsUI();
		output = Output();
		Assert.Contains("best " + score + "0", output);
		Assert.Contains("ACHIEVEMENT_ID_PLAYS_1 100%", output);
		// As this first run is also the best, both popup boxes show its score times ten.
		Assert.Contains("Box 100,240 440x160 " + score + "0\n", Screen());
		Assert.Contains("Box 100,340 440x160 " + score + "0\n", Screen());
		// Enemies stay where they are once the run is lost.
		Vector3[] positions = Enemies().Select(e => e.transform.position).ToArray();
		Do("wait 1");
		Assert.Equal(positions, Enemies().Select(e => e.transform.position));
		Assert.Equal(0.3f, Object("Music").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void RetryStartsANewRunFromTheFirstColour()
	{
		Start();
		Do(Play, Right);
		Lose();
		Output();

		Do(Retry);

		Assert.Contains("[ad] banner hidden", Output());
		Assert.Contains("Score: 00", Screen());
		Assert.Contains("Box 260,660 60x60 Color_Hunter", Screen());
		Assert.Equal("Panel_Glow_Red", Glow());
		Assert.Single(Notices("Alert_WavesIncoming"));
	}

	[Fact]
	public void ExitReturnsToTheMenuAndClearsTheRun()
	{
		Start();
		Do(Play);
		Lose();
		Output();

		Do(Exit, "wait 0.1");

		Assert.Contains(">PLAY<", Screen());
		Assert.Equal("Music", Object("Music").GetComponent<AudioSource>().clip.name);
		Assert.Contains("[ad] banner hidden", Output());
		Assert.False(Object("DefenseSurface").renderer.enabled);
		Assert.DoesNotContain(Engine.Objects, o => o.tag.StartsWith("Colour") || o.tag == "SideScrollInfo");
	}

	[Fact]
	public void LeaderboardFromThePopupSignsInAndShowsTheBestScore()
	{
		Start("Score=5");
		Do(Play);
		Lose();
		PlayGamesPlatform.Activate();

		Do(Board);

		Assert.True(Social.localUser.authenticated);
		Assert.Contains("[Play Games] leaderboard LEADERBOARD_ID_HIGHSCORE: best " + Game.playerPreferences.GetScore() + "0", Output());
	}

	[Fact]
	public void BackPausesARunThenReturnsToTheMenu()
	{
		Start();
		Do(Play, "wait 3", "back", "wait 0.1");
		Assert.Contains("Button_Retry", Screen());
		// A pause shows the same Retry popup while the run still counts as on.
		Assert.True(Game.IsGameOn());

		Do("back", "wait 0.1");
		Assert.Contains(">PLAY<", Screen());
		Assert.False(Object("DefenseSurface").renderer.enabled);
		Assert.Empty(Enemies());
	}

	[Fact]
	public void BackgroundOffsetGrowsWithTime()
	{
		Start();
		Do("wait 2");

		// The background scrolls at 0.01 of the game time, even on the menu.
		Assert.Equal(Time.time * 0.01f, Object("Background").renderer.material.mainTextureOffset.y, 5);
		Assert.True(Time.time > 2);
	}

	[Fact]
	public void MusicFollowsTheScreensAndRestartsWhenPlayResumes()
	{
		Start();
		AudioSource music = Object("Music").GetComponent<AudioSource>();
		Do(Play);
		Assert.Equal("MusicAction2", music.clip.name);
		Do("back", "wait 0.1");
		// Pausing turns the music down to 0.3, and Retry brings it back to 1 and restarts the
		// action track.
		Assert.Equal(0.3f, music.volume);
		Output();
		Do(Retry, "wait 0.1");
		Assert.Equal(1f, music.volume);
		Assert.Contains("[sound] MusicAction2", Output());
		Do("back", Exit, "wait 0.1");
		Assert.Equal("Music", music.clip.name);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void BannerIsShownByThePopupAndHiddenOnEveryWayOut()
	{
		Start();
		Assert.Contains("[ad] banner YOUR_AD_UNIT_ID 320x50 at the Bottom\n[ad] banner loaded\nHandleAdLoaded event received.\n[ad] banner hidden\n", Output());

		// Back during a run opens the pause popup, which shows the banner within the second
		// waited.
		void ShownThenHiddenBy(string wayOut)
		{
			Do("back", "wait 1");
			Assert.EndsWith("[ad] banner shown\n", Output());
			Do(wayOut);
			Assert.Contains("[ad] banner hidden", Output());
		}
		Do(Play);
		ShownThenHiddenBy(Retry);
		// After Retry the run goes on, so back pauses it again and a second back leaves for the
		// menu.
		ShownThenHiddenBy("back");
		Do(Play);
		ShownThenHiddenBy(Exit);
	}

	[Fact]
	public void PreferencesAreReadBackOnTheNextStart()
	{
		Start();
		Do(Play);
		PlayOn(7);
		int score = Game.GetScore();
		Lose();
		// Exit to the menu, touch Facebook, switch sound and music off, then quit with two backs;
		// Restart saves once more on quit.
		Do(Exit, Facebook, Sound, Music, "back", "back");

		Restart();

		PlayerPreferences preferences = Game.playerPreferences;
		// One lost run gives one death and one play.
		Assert.Equal((score, 1, 1), (preferences.GetScore(), preferences.GetDeaths(), preferences.GetPlays()));
		Assert.False(preferences.IsSoundOn());
		Assert.False(preferences.IsMusicOn());
		Assert.Contains("FBAndTwitterTouched=1", File.ReadAllText(PreferencesFile));
		Assert.Contains("Highest score:  " + score + "0", Screen());
	}
}
