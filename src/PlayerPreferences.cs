/*
 * Keeps the best score, deaths, plays and two pairs of flags in memory, and writes each change
 * straight into PlayerPrefs through Set; Save flushes them to storage. Load must run first,
 * because the flag arrays are only created there and the other methods index into them. Each flag
 * pair is packed into one int, with the first flag in bit 0 and the second in bit 1.
 */
using UnityEngine;

public class PlayerPreferences : MonoBehaviour
{
	int _score;
	int _deaths;
	bool[] _fbAndTwitterTouched;
	int _plays;
	bool[] _soundAndMusicOn;

	public void Load()
	{
		_score = PlayerPrefs.GetInt("Score", 0);
		_deaths = PlayerPrefs.GetInt("Deaths", 0);

		_fbAndTwitterTouched = new bool[2];
		_fbAndTwitterTouched = ConvertIntToBoolArray(PlayerPrefs.GetInt("FBAndTwitterTouched", 0), _fbAndTwitterTouched.Length);

		_soundAndMusicOn = new bool[2];
		// The default 3 is binary 11, so sound and music both start on; sound off with music on is
		// stored as 2.
		_soundAndMusicOn = ConvertIntToBoolArray(PlayerPrefs.GetInt("SoundAndMusicOn", 3), _soundAndMusicOn.Length);

		_plays = PlayerPrefs.GetInt("Plays", 0);
	}

	public void UpdateScore(int score)
	{
		// Only a higher score replaces the stored one, so this always holds the best score.
		if(score > _score)
		{
			_score = score;
			Set("Score", _score);
		}
	}

	public int GetScore()
	{
		return _score;
	}

	public void UpdateDeaths()
	{
		_deaths++;
		Set("Deaths", _deaths);
	}

	public int GetDeaths()
	{
		return _deaths;
	}

	public void FBandTwitter(bool fb, bool tw)
	{
		// Flags are only ever set to true here and never cleared.
		if(fb)
			_fbAndTwitterTouched[0] = fb;

		if(tw)
			_fbAndTwitterTouched[1] = tw;

		Set("FBAndTwitterTouched", ConvertBoolArrayToInt(_fbAndTwitterTouched));
	}

	public void SwitchSound()
	{
		_soundAndMusicOn[0] = !_soundAndMusicOn[0];

		Set("SoundAndMusicOn", ConvertBoolArrayToInt(_soundAndMusicOn));
	}

	public void SwitchMusic()
	{
		_soundAndMusicOn[1] = !_soundAndMusicOn[1];

		Set("SoundAndMusicOn", ConvertBoolArrayToInt(_soundAndMusicOn));
	}
	
	public bool IsSoundOn()
	{
		return _soundAndMusicOn[0];
	}

	public bool IsMusicOn()
	{
		return _soundAndMusicOn[1];
	}

	public bool GetFBandTwitter()
	{
		return _fbAndTwitterTouched[0] && _fbAndTwitterTouched[1];
	}

	public void UpdatePlays()
	{
		_plays++;
		Set("Plays", _plays);
	}

	public int GetPlays()
	{
		return _plays;
	}

	public void Save()
	{
		PlayerPrefs.Save();
	}

	public void Set(string parameter, float value)
	{
		PlayerPrefs.SetFloat(parameter, value);
	}

	public void Set(string parameter, int value)
	{
		PlayerPrefs.SetInt(parameter, value);
	}

	public void Set(string parameter, string value)
	{
		PlayerPrefs.SetString(parameter, value);
	}

	public void Set(string parameter, bool value)
	{
		if(value)
			Set(parameter, 1);
		else
			Set(parameter, 0);
	}

	#region Other

	bool[] ConvertIntToBoolArray(int value, int length)
	{
		bool[] returnBool = new bool[length];

		for(int i = 0; i < length; i++)
		{
			// Reads bit i, so a value of 2 with length 2 gives false, true.
			returnBool[i] = ((value >> i)%2) == 1;
		}

		return returnBool;
	}

	int ConvertBoolArrayToInt(bool[] boolArray)
	{
		int val = 0;

		for (int i = 0; i < boolArray.Length; i++)
		{
			if (boolArray[i])
				val |= 1 << i;
		}

		return val;
	}

	#endregion
}
