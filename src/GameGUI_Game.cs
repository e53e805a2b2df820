/*
 * Runs the in-game screen in one of three modes, chosen on every OnGUI pass. These are live play
 * with left and right hold buttons that cycle the surface colour, a one-time step when the surface
 * dies that saves stats and reports them, and a results popup with exit, leaderboard and retry.
 * The private _gamePaused tracks the popup, while the static Game.GamePaused stops
 * Game.UpdateInGame from advancing spawns and the surface; the two are set and cleared together.
 * Leaving for the menu resets the game, hides the ad, drops the textures and swaps in the menu
 * state and GUI.
 */
using UnityEngine;

public class GameGUI_Game : GameGUI 
{
	private bool _gamePaused;
	
	/// <summary>
	/// Index returned by Game.ChangeSurfaceColour, used to place the marker over the selected
	/// swatch.
	/// </summary>
	private int _colourIndex;
	/// <summary>
	/// True at creation and again after retry, so the first draw of each run spawns the
	/// waves-incoming banner exactly once.
	/// </summary>
	private bool _showWavesIncoming = true;
	private Texture2D [] texes;
	
	private bool _adShown;
	
	//For popup
	private Texture2D Exit;
	private Texture2D Retry;
	private Texture2D Background;
	private Texture2D Leader;

	private Material _wavesIncoming;
	
	private bool mWaitingForAuth;
	
	private bool _leftKeyPressed = false;
	private bool _rightKeyPressed = false;
	
	//Quick and not very efficient way to achieve fps-independent pseudo-retry button (loop)
	private float _timePassed = 0;

	private bool _readyToBack;




	public GameGUI_Game()
	{
		
		string path = "Textures/";
		// texes follows the order of GameStatics.GameGUIGameMenuElements: entries 0 and 1 are the
		// button cores, 2 is the circle overlay, 3 is the marker, and 4 onward hold one swatch per
		// colour.
		texes = new Texture2D[GameStatics.GameGUIGameMenuElements.Length];
		
		for(int i = 0; i<texes.Length; i++)
		{
			texes[i] = Resources.Load(path + GameStatics.GameGUIGameMenuElements[i]) as Texture2D;
		}
		
		
		
		//Loading popup textures
		Background = Resources.Load(path + "GUI_Game_Results/Window_Background2") as Texture2D;
		Exit = Resources.Load(path + "GUI_Game_Results/Button_Exit") as Texture2D;
		Leader = Resources.Load(path + "GUI_Game_Results/Button_Board") as Texture2D;
		Retry = Resources.Load(path + "GUI_Game_Results/Button_Retry") as Texture2D;

		_wavesIncoming = Resources.Load("Textures/Materials/Alert_WavesIncoming") as Material;

	}

	/// <summary>
	/// During the popup the back key leaves for the menu the same way the exit button does. During
	/// play it ends the run through PauseGame, which saves stats just as a loss would.
	/// </summary>
	public override void UsedBackButton(Game game)
	{
		if(_gamePaused)
		{	
			Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
			game.ShowOrDestroyAd(false);
			_adShown = false;
			
			// Clears spawns and tagged scene objects before the menu takes over. GamePaused is
			// reset so the next run's updates are not frozen.
			game.ResetGame(false);
			Game.GamePaused = false;

			// Dispose nulls texes, so this instance must be replaced before its next draw; the
			// SetGUI call below does that.
			Dispose();

			Game.musicFiles.SetMusic(MusicFiles.WhichMusic.Menu);
			game.SetGameState(new GameState_Menu(game));
			game.SetGUI(new GameGUI_Menu());
			MonoBehaviour.print("game paused");
		}
		else if(!_gamePaused){
			PauseGame(game);
			MonoBehaviour.print("game pausing");
		}
	}

	/// <summary>
	/// Ends a run by recording the score and a play, then saving, all before any reporting, so the
	/// popup reads Highscore after UpdateScore has run. The leaderboard gets ten times the stored
	/// score, which matches the trailing 0 shown on screen; a score of 0 is not posted.
	/// </summary>
	private void PauseGame(Game game)
	{
		
		
		Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Lose);
		Game.GamePaused = true;
		
		game.UpdateScore();
		Game.playerPreferences.UpdatePlays();
		Game.playerPreferences.Save();
		_gamePaused = true;
		
		if(Social.localUser.authenticated)
		{
			if(Game.playerPreferences.GetScore()>0)
			Social.ReportScore(Game.playerPreferences.GetScore()*10, GPGSIds.leaderboard_highscore, (bool success) => 
			                   {});
			
			ReportAchievements();
		}
	}
	
	public override void DrawGUI(Game game)
	{
		
		// Spawning the banner on draw rather than in the constructor lets retry trigger it again
		// just by resetting the flag.
		if(_showWavesIncoming)
		{
			game.ShowSideScrollInfo(_wavesIncoming);
			_showWavesIncoming = false;
		}

		// Runs once per loss: PauseGame sets _gamePaused, so later passes fall through to the
		// popup branch.
		if (!game.IsGameOn() && !_gamePaused) //PLAYER HAS JUST LOST
		{
			PauseGame(game);
			
		}
		
		else if (_gamePaused) //POPUP WINDOW
		{

			// OnGUI runs several times a frame, so _adShown limits the ad request to one per
			// popup.
			if(!_adShown) 
			{
				game.ShowOrDestroyAd(true);
				_adShown = true;
			}

			string buttonReturned;
			// Scores are drawn with a literal 0 appended, so a stored 12 reads as 120.
			GUIStatics.DrawGUIThreeButtonsPopup("<size=80><color=#ffffff>Score: </color></size>", "<size=80><color=#3bc0fe>"+game.GetScore()+"0"+"</color></size>", "<size=80><color=#ffffff>Highscore: </color></size>", "<size=80><color=#3bc0fe>"+ Game.playerPreferences.GetScore()+"0"+"</color></size>", out buttonReturned ,Background, Exit,Leader,Retry);
			

			// Retry keeps this GUI instance, so its pause, ad, colour-index and banner flags are
			// put back to start-of-run values by hand.
			if(buttonReturned == "button3") //retry
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);

				game.ResetGame(true);
				_gamePaused = false;
				Game.GamePaused = false;
				game.ShowOrDestroyAd(false);
				_adShown = false;
				_colourIndex= 0;
				_showWavesIncoming = true;
			}
			
			if(buttonReturned == "button1") // exit
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);

				
				game.ShowOrDestroyAd(false);
				_adShown = false;

				game.ResetGame(false);
				Game.GamePaused = false;

				Dispose();

				Game.musicFiles.SetMusic(MusicFiles.WhichMusic.Menu);
				game.SetGameState(new GameState_Menu(game));
				game.SetGUI(new GameGUI_Menu());
			}
			
			// If the user is not signed in, authentication runs first, and the score post and
			// board display happen only in its callback on success. A failed sign-in does nothing.
			if(buttonReturned == "button2")
			{
				Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Menu);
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
		}

		
		else//ACTUAL RUN OF THE GAME
		{
			GUIStatics.DrawGUIBox(new Rect(0 *Game.scales, 0*Game.scales, 320*Game.scales, 60*Game.scales), "<size=80><color=#ffffff>Score:\n</color><color=#3bc0fe>"+game.GetScore()+"0"+"</color></size>", null);
			GUIStatics.DrawGUIBox(new Rect(30*Game.scales, 360*Game.scales, 100*Game.scales, 100*Game.scales), texes[0]);
			GUIStatics.DrawGUIBox(new Rect(190*Game.scales, 360*Game.scales, 100*Game.scales, 100*Game.scales), texes[1]);
			
			// The lower screen is split into two invisible repeat buttons. Holding one changes
			// colour at once and then again whenever the 0.2 second countdown, reduced by
			// Time.deltaTime, runs out. While one side is held, the other is ignored.
			if (GUIStatics.DrawGUIRepeatButtonTransparent(new Rect(0, 320*Game.scales, 160*Game.scales, 180*Game.scales)) ) //Left Button
			{
				if(!_rightKeyPressed)
				{
					_leftKeyPressed = true;
					//Hold it mechanic
					if(_timePassed <= 0)
					{
						//Change it here
						Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Color);
						_colourIndex = game.ChangeSurfaceColour(false);
						_timePassed = 0.2f;
					}
					else
					{
						_timePassed -= Time.deltaTime; 
					}
				}
			}
			else if(_leftKeyPressed && Event.current.type == EventType.MouseUp)
			{
				_leftKeyPressed = false;
				_timePassed = 0;
			}
			
			if( GUIStatics.DrawGUIRepeatButtonTransparent(new Rect (160*Game.scales, 320*Game.scales, 160*Game.scales, 180*Game.scales)) ) //Right Button
			{
				if(!_leftKeyPressed)
				{
					_rightKeyPressed = true;
					//Hold it mechanic
					if(_timePassed <= 0)
					{
						//Change it here
						Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Button_Color);
						_colourIndex = game.ChangeSurfaceColour(true);
						_timePassed = 0.2f;
					}
					else
					{
						_timePassed -= Time.deltaTime;
					}
				}
			}
			else if(_rightKeyPressed && Event.current.type == EventType.MouseUp)
			{
				_rightKeyPressed = false;
				_timePassed = 0;
			}
			
			// Circle overlays are drawn after the cores and the invisible buttons so they appear
			// on top.
			GUIStatics.DrawGUIBox(new Rect(30*Game.scales, 360*Game.scales, 100*Game.scales, 100*Game.scales), texes[2]);
			GUIStatics.DrawGUIBox(new Rect(190*Game.scales, 360*Game.scales, 100*Game.scales, 100*Game.scales), texes[2]);
			
			// Swatches are centred on x = 160 in the 320-wide layout. With 3 colours the first
			// starts at 160 - 45 = 115, and each is 30 wide, so the row ends at 205. Because
			// texes[i+4] must exist, at most 5 colours fit.
			for(int i = 0; i<game.GetHowManyColoursActive(); i++)
			{
				GUIStatics.DrawGUIBox(new Rect((160 -15*game.GetHowManyColoursActive()+30*i)*Game.scales, 330*Game.scales, 30*Game.scales, 30*Game.scales), texes[i+4]);
			}
			
			// Uses the same x formula with _colourIndex so the marker sits on the selected swatch;
			// index 1 with 3 colours lands at x = 145.
			GUIStatics.DrawGUIBox(new Rect((160 -15*game.GetHowManyColoursActive()+30*_colourIndex)*Game.scales, 330*Game.scales, 30*Game.scales, 30*Game.scales), texes[3]);
		}
	}

	/// <summary>
	/// Releases the references to the loaded game textures.
	/// </summary>
	private void Dispose()
	{
		// After this, texes is null, so Dispose is only called on paths that swap in the menu GUI
		// straight away.
		for(int i = 0; i<texes.Length; i++)
		{
			texes[i] = null;
		}
		texes = null;
	}
}
