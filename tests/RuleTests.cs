/*
 * Checks how saved preferences are packed and how the surface colour switch wraps, each on a
 * freshly started scene.
 */
using System.IO;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void PreferencesKeepOnlyABetterScoreAndPackEachFlagPairIntoTwoBits()
	{
		// 2 means sound off, music on.
		Start("SoundAndMusicOn=2");
		PlayerPreferences preferences = Game.playerPreferences;
		Assert.False(preferences.IsSoundOn());
		Assert.True(preferences.IsMusicOn());

		preferences.UpdateScore(5);
		preferences.UpdateScore(3);
		preferences.SwitchMusic();
		preferences.FBandTwitter(false, true);
		preferences.FBandTwitter(false, false);
		preferences.Save();

		Assert.Equal(5, preferences.GetScore());
		Assert.False(preferences.GetFBandTwitter());
		// Music off as well gives 0; 3 did not replace the best of 5, and touching only Twitter
		// stores 2, which alone does not count as both.
		Assert.Equal(new[] { "SoundAndMusicOn=0", "Score=5", "FBAndTwitterTouched=2" }, File.ReadAllLines(PreferencesFile));
	}

	[Fact]
	public void ColourSwitchWrapsAtBothEndsOverTheActiveColours()
	{
		Start();
		Do(Play);
		PlayOn(20.5f);
		while(Game.ChangeSurfaceColour(true) != 0)
		{
		}

		Assert.Equal(2, Game.ChangeSurfaceColour(false));
		Assert.Equal("Panel_Glow_Blue", Glow());
		Assert.Equal(0, Game.ChangeSurfaceColour(true));
		Assert.Equal(1, Game.ChangeSurfaceColour(true));
	}
}
