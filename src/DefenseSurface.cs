/*
 * Acts as the player's defence surface: anything entering its 2D trigger scores if its tag matches
 * the current colour and ends the run otherwise, and it is destroyed either way. While alive,
 * UpdateInGame unlocks colours over time, from two up to five, and asks the game to announce each
 * one. ChangeSurfaceColour cycles among the unlocked colours and keeps the glow child in step.
 * Start must run before the colour or switch methods, since they use the glow component it
 * fetches.
 */
using UnityEngine;

public class DefenseSurface : MonoBehaviour
{
        public GameObject DefenseSurfaceGlowObject;
        public GameObject DefenseBackgroundButtonQuad;
		private string _surfaceColour;
		private bool _isAlive;
		private int _score;
		private int _surfaceColourIndex;
		private DefenseSurfaceGlow _defenseSurfaceGlow;
        private Material _newColorMaterial;
        private bool _sideScrollReady;

        //enable additional colors logic
        private int _howManyColours;
        private float _TimeToNextColour;

	void Awake ()
	{
		_surfaceColourIndex = 0;
		_surfaceColour = GameStatics.SurfaceColourTag [_surfaceColourIndex];
		_isAlive = false;

        _howManyColours = 2;
        _TimeToNextColour = GameStatics.TimeToNextColour;

        _newColorMaterial = Resources.Load("Textures/Materials/Alert_Color") as Material;
	}
	void Start ()
	{

		_defenseSurfaceGlow = DefenseSurfaceGlowObject.GetComponent<DefenseSurfaceGlow> ();
	}
	
	/// <summary>
	/// The tag is compared with the colour current at the moment of contact, and a mismatch records
	/// a death.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == _surfaceColour) {
			_score += 1;
			Game.soundFiles.PlaySound(SoundFiles.AudioClipEnum.Hit);
		}
		else
		{
			_isAlive = false;
            Game.playerPreferences.UpdateDeaths();
		}
		Destroy (other.gameObject);
	}
	
	public bool IsAlive ()
	{
		return _isAlive;
	}

    public void UpdateInGame(Game game)
    {
        if (IsAlive())
        {
            // The next interval is the base time times the count before it grows: with base T, the
            // third colour comes after T, the fourth after 2T more and the fifth after 3T more.
            if (_howManyColours < 5 && _TimeToNextColour <= 0)
            {
                _TimeToNextColour = GameStatics.TimeToNextColour * _howManyColours;
                _howManyColours++;
                _sideScrollReady = true;
                game.UpdateHowManyColoursActive(_howManyColours);
            }
            else if (_howManyColours != 5)
            {
                _TimeToNextColour -= Time.deltaTime;
            }

            // While another notice is on screen the flag waits, so the new colour is announced
            // once it clears.
            if(_sideScrollReady && !Game.SideScrollInfoActive)
            {
                game.ShowSideScrollInfo(_newColorMaterial);
                _sideScrollReady = false;
            }
        }

    
    }

	public int GetScore ()
	{
		return _score;
	}

	/// <summary>
	/// The colour count, index and timer reset whatever the flag; only true revives the surface,
	/// zeroes the score and shows the glow at colour 0.
	/// </summary>
	public void StartNewGame (bool startNewGame)
	{
		if (startNewGame) {
			_isAlive = true;
			_score = 0;
			_surfaceColour = GameStatics.SurfaceColourTag [0];
			_defenseSurfaceGlow.ChangeMaterial (0);
			_defenseSurfaceGlow.SwitchOnOff (true);
		}
		_surfaceColourIndex = 0;

        _howManyColours = 2;
        _TimeToNextColour = GameStatics.TimeToNextColour;

        _sideScrollReady = false;
	}

    public int GetHowManyColoursActive()
    {
        return _howManyColours;
    }

	public int ChangeSurfaceColour (bool right)
	{
		// Wraps within the unlocked colours: with three active, right from index 2 gives 0 and
		// left from 0 gives 2.
		_surfaceColourIndex = right ? _surfaceColourIndex == _howManyColours - 1 ? 0 : _surfaceColourIndex + 1 : _surfaceColourIndex == 0 ? _howManyColours - 1 : _surfaceColourIndex - 1;
		_surfaceColour = GameStatics.SurfaceColourTag [_surfaceColourIndex];
		_defenseSurfaceGlow.ChangeMaterial (_surfaceColourIndex);
		return _surfaceColourIndex;

	}

	public void SwitchOnOff (bool value)
	{
		_defenseSurfaceGlow.SwitchOnOff (value);
		renderer.enabled = value;
        DefenseBackgroundButtonQuad.renderer.enabled = value;
	}
}
