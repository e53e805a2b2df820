using UnityEngine;

/// <summary>
/// Central MonoBehaviour that holds the current GameState and GameGUI and swaps them as the player
/// moves between menu and play. Many fields are static so GUI and state classes reach them without
/// a reference.
/// </summary>
public class Game : MonoBehaviour 
{
	public GameObject DefenseSurface;
	public GameObject SpawnPlaces;
	private GameGUI _gameGUI;
	private DefenseSurface _defenseSurface;
	private GameState _gameState;
	private SpawnPoints _spawnPoints;

	public GameObject SideScrollInfo;
	public static bool SideScrollInfoActive;

	private Material _newHighScoreMaterial;
	private bool _newHighScore;
	
	public GameObject AdObject;
	private AdScript _adScript;

	public GameObject MusicObject;

	public  GUISkin guiSkin;

	public static PlayerPreferences playerPreferences;

	public static bool GamePaused;
	public static Vector3 scale;

	private Matrix4x4 svMat;
	
	private float originalWidth = 1280f;
	private float originalHeight = 1920f;
	
	public static float WidthScale = 3.75f;
	public static float HeightScale = 4f;
	public static float scales = 4f;

	public static SoundFiles soundFiles;
	public static MusicFiles musicFiles;
	public static bool SoundsOn;
	public static bool MusicOn;


	/// <summary>
	/// Preferences must be loaded here, before any Start runs, because sound and music flags and
	/// the first menu GUI read them.
	/// </summary>
	private void Awake()
	{
		playerPreferences = GetComponent<PlayerPreferences>();
		playerPreferences.Load();
		musicFiles = MusicObject.GetComponent<MusicFiles>();

		SoundsOn = playerPreferences.IsSoundOn();
		MusicOn = playerPreferences.IsMusicOn();

		// The menu GUI is built in Awake, but the menu state is built in Start, since
		// GameState_Menu needs the defense surface fetched there.
		_gameGUI = new GameGUI_Menu();
		_newHighScoreMaterial = Resources.Load("Textures/Materials/Alert_Highscore") as Material;
		_newHighScore = false;

		GamePaused = false;
	}

	//Saving of playerPrefs when the game is closed
	private void OnApplicationQuit()
	{
		playerPreferences.Save();
	}

	private void Start()
	{
		_defenseSurface = DefenseSurface.GetComponent<DefenseSurface>();
		_spawnPoints = SpawnPlaces.GetComponent<SpawnPoints>();
		_gameState = new GameState_Menu(this);

		_adScript = AdObject.GetComponent<AdScript>();

		soundFiles = GetComponent<SoundFiles>();

		//scales, detects your screensize an rescales it to our original screensize
		scale.x = Screen.width/originalWidth;
		// Scale maps the 1280x1920 design space to the real screen, e.g. a 640x960 screen gives
		// 0.5 on both axes.
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		svMat = Matrix4x4.Scale(scale);

		//Google plaform
		GooglePlayGames.PlayGamesPlatform.Activate();
		// authenticate user:
		Social.localUser.Authenticate((bool success) => {
		});
	}

	private void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)) //The Escape button is pressed back button on Android
			_gameGUI.UsedBackButton(this);
		_gameState.Update(this);
	}

	private void OnGUI()
	{
		//Keeps level GUI elements in the same place on any screen size
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		svMat = Matrix4x4.Scale(scale);
		// Multiplied into the current GUI matrix, so all later GUI calls in this pass draw in
		// design-space coordinates.
		GUI.matrix *= svMat;
		GUI.skin = guiSkin;

		_gameGUI.DrawGUI(this);	
	}

	//-Check for exit flags
	public void CheckForExit()
	{
	}

	//-Checks how the game is going
	public bool IsGameOn()
	{
		return _defenseSurface.IsAlive();
	}

	//-Game flow methods-Originate at Game_GUI
	//Starts a new game
	public void ResetGame(bool startNewGame)
	{
		// The other steps reset spawning to two colours and clear leftover wave and banner
		// objects, so nothing from the previous run stays on screen.
		_defenseSurface.StartNewGame(startNewGame);
		_spawnPoints.UpdateHowManyColoursActive(2);
		_spawnPoints.Reset();
		DestroyObjectsOnScene();
		
		// Cleared so the new-high-score banner can show again in the next run.
		_newHighScore = false;
	}

	public int ChangeSurfaceColour(bool right)
	{
		return _defenseSurface.ChangeSurfaceColour(right);
	}

	public void UpdateInGame()
	{
		if(!GamePaused)
		{
			// Spawning and surface updates stop while paused, but the banner check below still
			// runs and itself tests GamePaused.
			_spawnPoints.UpdateSpawnPoints(this);
			_defenseSurface.UpdateInGame(this);
		}

		//NewHighScore baner
		if(_defenseSurface.GetScore() > playerPreferences.GetScore() && playerPreferences.GetScore()!= 0 && !_newHighScore && !SideScrollInfoActive && !GamePaused)
		{
			ShowSideScrollInfo(_newHighScoreMaterial);
			_newHighScore = true;
		}
	}

	public void UpdateHowManyColoursActive(int howMany)
	{
		_spawnPoints.UpdateHowManyColoursActive(howMany);
	}

	public int GetHowManyColoursActive()
	{
		return _defenseSurface.GetHowManyColoursActive();
	}

	public void UpdateScore() //Passes score from the defense surface to player preferences
	{
		playerPreferences.UpdateScore(_defenseSurface.GetScore());
	}

	//-Toolbox
	//Displays someting
	public void ShowSideScrollInfo(Material material)
	{
		GameObject o = Instantiate(SideScrollInfo) as GameObject;
		o.renderer.material = material;		
		// The flag stays set after the object is destroyed here. Clearing it is left to whatever
		// else resets it.
		SideScrollInfoActive = true;
	}

	public void SetActiveGameGUIElements(bool value)
	{
		_defenseSurface.SwitchOnOff(value);
	}

	//-Setters, mostly used just to set
	public void SetGUI(GameGUI gameGUI)
	{
		_gameGUI = gameGUI;
	}

	public void SetGameState(GameState gameState)
	{
		_gameState = gameState;
	}

	//-Other methods
	public int GetScore() //Gets score from Defenc surface
	{
		return _defenseSurface.GetScore();
	}

	//Toolbox :)
	public void DestroyObjectsOnScene()
	{
		GameObject[] goArray;
		// Tags run Colour1 to Colour5, matching GameStatics.SurfaceColourTag, so adding a sixth
		// colour needs this bound raised.
		for(int i = 1; i<=5; i++)
		{
			goArray = GameObject.FindGameObjectsWithTag("Colour"+i);//A bit drastic method to use just to destroy some red and blue particles

			foreach (GameObject go in goArray)
			{
				Destroy(go);
			}
			goArray = null;
		}

		goArray = GameObject.FindGameObjectsWithTag("SideScrollInfo");

		foreach (GameObject go in goArray)
		{
			Destroy(go);
		}
		goArray = null;
	}

	//As above - it's a toolbox, showing and destroying mind you
	public void ShowOrDestroyAd(bool TtoShowFtoDestroy)
	{
		if(TtoShowFtoDestroy)
		{
			_adScript.ShowAd();
		}
		else
		{
			_adScript.HideAd();
		}
	}
}
