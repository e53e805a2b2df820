/*
 * Draws the main menu on each OnGUI pass: play, leaderboard, achievements and credits buttons, the
 * stored best score, sound and music toggles and two social links. When _ShowCredits is set, the
 * credits panel is shown in their place. Play resets the game and switches Game to the in-game
 * state and GUI, after which this instance is no longer drawn. Leaderboard and achievement views
 * sign the user in first when needed and act only inside the sign-in callback. The back key closes
 * credits; otherwise it takes two presses within about four seconds to quit.
 */
using UnityEngine;

public class GameGUI_Menu : GameGUI 
{
	private Texture2D[] _texes;
	private Texture2D _back;
	private bool _ShowCredits;
	private Texture2D _logo;
	private Texture2D _credits;
	private Texture2D _fb;
	private Texture2D _twitter;
	private Texture2D[] _soundAndMusic;

	private enum MenuButtons 
	{
		Play,
		Options,
		Credits,
		Leaderboards
	}
	
	private bool mWaitingForAuth;
	private string mStatusText = "Ready.";
	private bool _playerAuthenticated;
	private bool _failure;
	private bool _loading;

	private bool _askToQuit;
	private float _askToQuitCooldown;

	public GameGUI_Menu()
	{
		string path = "Textures/GUI_MainMenu/";
		_texes = new Texture2D[GameStatics.GameGUITexes_Menu.Length];
		
		for(int i = 0; i<_texes.Length; i++)
		{
			_texes[i] = Resources.Load(path + "Button" + GameStatics.GameGUITexes_Menu[i]) as Texture2D;
		}
		_back = Resources.Load("Textures/GUI_Game_Results/Background_Przyciemnienie2") as Texture2D;
	
		_logo = Resources.Load(path + "Logotype") as Texture2D;
		_credits = Resources.Load(path + "Credits2") as Texture2D;

		_fb = Resources.Load(path + "Social_FB") as Texture2D;
		_twitter = Resources.Load(path + "Social_TW") as Texture2D;
		
		// Holds on/off pairs, indices 0 and 1 for sounds and 2 and 3 for music; DrawGUI picks one
		// from the matching static flag.
		_soundAndMusic = new Texture2D[4];
		_soundAndMusic[0] =  Resources.Load(path + "Button_Sounds_On") as Texture2D;
		_soundAndMusic[1] =  Resources.Load(path + "Button_Sounds_Off") as Texture2D;
		_soundAndMusic[2] =  Resources.Load(path + "Button_Music_On") as Texture2D;
		_soundAndMusic[3] =  Resources.Load(path + "Button_Music_Off") as Texture2D;
	}

	/// <summary>
	/// Posts ten times the stored score to match the shown value, then opens the board; a score of
	/// 0 is not posted. When the user is not signed in, both steps wait for the sign-in callback
	/// and are skipped if it fails.
	/// </summary>
	private void Leaderboards()
	{
		if (!Social.localUser.authenticated) 
		{
			mWaitingForAuth = true;
			Social.localUser.Authenticate((bool success) => {
				mWaitingForAuth = false;
				
				if (success) 
				{
					if(Game.playerPreferences.GetScore()>0)
						Social.ReportScore(Game.playerPreferences.GetScore()*10, GPGSIds.leaderboard_highscore, (bool success2) => 
						                   {});
					((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_highscore);
				}
			});
		}
		else 
		{
			if(Game.playerPreferences.GetScore()>0)
				Social.ReportScore(Game.playerPreferences.GetScore()*10, GPGSIds.leaderboard_highscore, (bool success) =>
								   {});
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_highscore);
		}
	}

	/// <summary>
	/// Achievements are reported again from saved stats just before the list opens, so the list
	/// reflects the current preferences.
	/// </summary>
	private void Achievements()
	{
		if (!Social.localUser.authenticated) 
		{
			mWaitingForAuth = true;
			Social.localUser.Authenticate((bool success) => {
				mWaitingForAuth = false;

				if (success) 
				{
					ReportAchievements();
					Social.ShowAchievementsUI();
				}
			});
		}
		else 
		{
			ReportAchievements();
			Social.ShowAchievementsUI();
		}
	}

	/// <summary>
	/// Outside credits, the first press arms the quit prompt for 4 seconds and a second press while
	/// it is armed quits. Inside credits the key only closes them and leaves the quit prompt alone.
	/// </summary>
	public override void UsedBackButton(Game game)
	{
		if(!_ShowCredits)
		{
			if(_askToQuit)
			{
				Application.Quit();
			}
			else
			{
				_askToQuit = true;
				_askToQuitCooldown = 4.0f;
			}
		}
		else
		{
			Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
			_ShowCredits= false;
		}
	}

	public override void DrawGUI(Game game)
	{
		if(_askToQuit)
		{
			GUIStatics.DrawGUILabel(new Rect(0*Game.scales, 0*Game.scales, 320*Game.scales, 120*Game.scales*3f/10.81f), "<size=60><color=#ffffff>"+"Press again to quit"+"</color></size>");
			// The countdown lives in OnGUI, which can run several times per frame, so it counts
			// only in the Repaint event, once a frame.
			if(_askToQuitCooldown <= 0)
			{
				// Once the cooldown runs out, the prompt clears and the next press starts the
				// two-press sequence over.
				_askToQuit = false;
			}
			else if(Event.current.type == EventType.Repaint)
			{
				_askToQuitCooldown -= Time.deltaTime;
			}
		}

		GUIStatics.DrawGUIBox(new Rect(50*Game.scales, 40* Game.scales, 220* Game.scales, 70* Game.scales), _logo);

		if(!_ShowCredits)
		{
			// ResetGame(true) runs before the swap. The GameState_Game constructor then switches
			// the game elements on, and the new GameGUI_Game spawns its waves banner on its first
			// draw.
			if(GUIStatics.DrawGUIButton(new Rect(0 * Game.scales, 160 * Game.scales, 320*Game.scales, 120*Game.scales*3f/10.81f), "<size=80>><color=#3bc0fe>"+
			                            "PLAY"+"</color><</size>",_back))
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				game.ResetGame(true);
				Game.musicFiles.SetMusic(MusicFiles.WhichMusic.Game);
				game.SetGameState(new GameState_Game(game));
				game.SetGUI(new GameGUI_Game());
			}

			if(GUIStatics.DrawGUIButton(new Rect(0 * Game.scales, 220 * Game.scales, 320*Game.scales, 120*Game.scales*3f/10.81f), "<size=80><color=#3bc0fe>"+
			                            "LEADERBOARD"+"</color></size>",_back))
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				Leaderboards();
			}

			if(GUIStatics.DrawGUIButton(new Rect(0, 260*Game.scales, 320 *Game.scales, 120*Game.scales*3f/10.81f), "<size=80><color=#3bc0fe>"+
			                            "ACHIEVEMENTS"+"</color></size>",_back))
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				Achievements();

			}

			if(GUIStatics.DrawGUIButton(new Rect(0, 300*Game.scales, 320 *Game.scales, 120*Game.scales*3f/10.81f), "<size=80><color=#3bc0fe>"+
			                            "CREDITS"+"</color></size>",_back))
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				_ShowCredits=true;
			}


			//Highest Score
			GUIStatics.DrawGUIBox(new Rect(320, 360 * Game.scales, 160*Game.scales, 60*Game.scales), "<size=80><color=#ffffff>Highest score: </color><color=#3bc0fe>\n"+Game.playerPreferences.GetScore()+"0"+"</color></size>"
			                      ,null);

			// Here x, width and height are raw units of the 1280x1920 reference space that Game's
			// GUI matrix scales, while y uses Game.scales. The static flag and the stored
			// preference are flipped together so they stay in step.
			if(GUIStatics.DrawGUIButton(new Rect(40, 360*Game.scales, 160, 160), Game.SoundsOn ? _soundAndMusic[0] : _soundAndMusic[1]))
			{
				Game.SoundsOn = !Game.SoundsOn;
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				Game.playerPreferences.SwitchSound();
			}
			if(GUIStatics.DrawGUIButton(new Rect(40, 360*Game.scales + 200, 160, 160), Game.MusicOn ? _soundAndMusic[2] : _soundAndMusic[3]))
			{
				Game.MusicOn = !Game.MusicOn;
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
				Game.playerPreferences.SwitchMusic();
			}
			
			// Opening the link records the visit in preferences. If the user is signed in, it also
			// reports the social achievement again, with GetFBandTwitter deciding completion from
			// what has been recorded.
			if(GUIStatics.DrawGUIButton(new Rect(1080, 360*Game.scales, 160, 160), _fb))
			{
				Application.OpenURL("https://www.facebook.com/solrazogames");
				Game.playerPreferences.FBandTwitter(true,false);
				if(Social.localUser.authenticated)
				Social.ReportProgress("ACHIEVEMENT_ID_SOCIAL", Game.playerPreferences.GetFBandTwitter() ? 100.0 : 0.0, (bool success2) => 
				                      {});
			}
			if(GUIStatics.DrawGUIButton(new Rect(1080, 360*Game.scales+200, 160, 160), _twitter))
			{
				Application.OpenURL("https://twitter.com/SolraZoOfficial");
				Game.playerPreferences.FBandTwitter(false, true);
				if(Social.localUser.authenticated)
				Social.ReportProgress("ACHIEVEMENT_ID_SOCIAL", Game.playerPreferences.GetFBandTwitter() ? 100.0 : 0.0, (bool success2) => 
				                      {});
			}
		}
		else
		{
			ShowCredits();
		}
	}

	/// <summary>
	/// Replaces the menu buttons until either BACK here or the back key clears _ShowCredits.
	/// </summary>
	private void ShowCredits()
	{
		GUIStatics.DrawGUIBox(new Rect(0, 120*Game.scales, 320*Game.scales, 250*Game.scales), _credits);
		
		if(GUIStatics.DrawGUIButton(new Rect(100*Game.scales, 369*Game.scales, 120*Game.scales, 40*Game.scales), "<size=80><color=#3bc0fe>"+"BACK"+"</color></size>"))
		{
			Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
			_ShowCredits= false;
		}
	}
	
}
