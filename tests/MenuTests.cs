/*
 * Tests of the title menu: each starts the scene on given preference lines, taps menu buttons at
 * the coordinates GameTest names, and checks the screen text, the printed log, the Play Games
 * platform and the preferences file saved on quit.
 */
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartShowsTheMenuWithMusicAHiddenBannerAndPlayGamesSignedIn()
	{
		Start();

		string screen = Screen();
		// Scores are shown times ten, so a best of 0 reads 00.
		foreach(string shown in new[] { "Logotype", ">PLAY<", "LEADERBOARD", "ACHIEVEMENTS", "CREDITS", "Highest score:  00", "Button_Sounds_On", "Button_Music_On", "Social_FB", "Social_TW" })
			Assert.Contains(shown, screen);
		Assert.All(new[] { "DefenseSurface", "DefenseSurfaceGlow", "DefenseBackgroundButtonQuad" }, name => Assert.False(Object(name).renderer.enabled));
		AudioSource music = Object("Music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("Music", music.clip.name);
		Assert.EndsWith("[ad] banner loaded\nHandleAdLoaded event received.\n[ad] banner hidden\n[sound] Music\n", Output());
		Assert.IsType<PlayGamesPlatform>(Social.Active);
		Assert.True(Social.localUser.authenticated);
	}

	[Fact]
	public void LeaderboardSignsInAndShowsTheBestScoreTimesTen()
	{
		Start("Score=12");
		// Activate puts a signed-out platform in place, so the Leaderboard tap is what signs in.
		PlayGamesPlatform.Activate();
		Assert.False(Social.localUser.authenticated);

		Do(Leaderboard);

		Assert.True(Social.localUser.authenticated);
		// The saved best of 12 is reported as 120.
		Assert.Contains("[Play Games] leaderboard LEADERBOARD_ID_HIGHSCORE: best 120", Output());
	}

	[Fact]
	public void AchievementsAreReportedFromTheSavedPreferences()
	{
		Start("Score=25", "Deaths=20", "Plays=1", "FBAndTwitterTouched=3");

		Do(Achievements);

		// Each threshold is met or not by the saved counts: a score of 25 passes 5 and 20 but not
		// 40, 20 deaths meet DEATHS_20, one play meets PLAYS_1, and 3 means both social buttons
		// were touched.
		string[] expected = { "SCORE_5 100", "SCORE_20 100", "SCORE_40 0", "SCORE_100 0", "SCORE_1000 0", "DEATHS_20 100", "DEATHS_200 0", "SOCIAL 100", "PLAYS_1 100", "PLAYS_100 0" };
		Assert.EndsWith("[Play Games] achievements\n" + string.Concat(expected.Select(a => "  ACHIEVEMENT_ID_" + a + "%\n")), Output());
	}

	[Fact]
	public void CreditsReturnToTheMenuByTheirButtonAndByBack()
	{
		Start();

		Do(Credits);
		Assert.Contains("Credits2", Screen());
		Assert.DoesNotContain("PLAY", Screen());
		Do("tap 640 1550");
		Assert.Contains(">PLAY<", Screen());

		Do(Credits, "back");
		Assert.Contains(">PLAY<", Screen());
		Assert.DoesNotContain("Press again to quit", Screen());
	}

	[Fact]
	public void SoundAndMusicSwitchesAreKeptForTheNextStart()
	{
		Start();

		Do(Sound, Music, "wait 0.1");
		Assert.Contains("Button_Sounds_Off", Screen());
		Assert.Contains("Button_Music_Off", Screen());
		Assert.False(Object("Music").GetComponent<AudioSource>().isPlaying);
		// The log is cleared first, so with sound off the Credits tap must print no sound line.
		Output();
		Do(Credits);
		Assert.DoesNotContain("[sound]", Output());

		Restart();
		Assert.Contains("Button_Sounds_Off", Screen());
		Assert.Contains("Button_Music_Off", Screen());
		Do(Music, "wait 0.1");
		Assert.True(Object("Music").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void FacebookAndTwitterOpenTheirAddressesAndTogetherEarnTheSocialAchievement()
	{
		Start();

		Do(Facebook, Achievements);
		// Only the text before the achievements list is searched, so the address must come from
		// the Facebook tap.
		Assert.Contains("[url] https://www.facebook.com/solrazogames", Output().Split("achievements")[0]);
		Do(Twitter, Achievements);
		string output = Output();
		Assert.Contains("[url] https://twitter.com/SolraZoOfficial", output);
		Assert.Contains("ACHIEVEMENT_ID_SOCIAL 100%", output);

		Restart();
		// Facebook sets 1 and Twitter 2 in this value, so 3 means both.
		Assert.Contains("FBAndTwitterTouched=3", File.ReadAllText(PreferencesFile));
	}

	[Fact]
	public void BackTwiceWithinFourSecondsQuitsAndSaves()
	{
		Start();
		Do(Sound, "back");
		Assert.Contains("Press again to quit", Screen());

		// 4.5 seconds outlasts the four-second window, so the prompt goes and two fresh backs are
		// needed to quit.
		Do("wait 4.5");
		Assert.DoesNotContain("Press again to quit", Screen());
		Do("back", "back");
		Assert.True(Engine.Quitting);
		Engine.SendAll("OnApplicationQuit");
		// Sound off with music on is saved as 2.
		Assert.Contains("SoundAndMusicOn=2", File.ReadAllText(PreferencesFile));
	}
}
