/*
 * Keeps one AudioSource playing either the menu or the action track, both loaded from Resources in
 * Start with the menu track selected first. SetMusic swaps the track, and Update follows
 * Game.MusicOn and Game.GamePaused every frame.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicFiles : MonoBehaviour
{
    public enum WhichMusic
    {
        Menu
        , Game
    }

    AudioClip _musicClip;
    AudioClip _musicClipAction;
    /// <summary>
    /// Edge flag, so the pause and unpause changes run once per transition rather than on every
    /// frame.
    /// </summary>
    bool _gameUnpaused = true;

    // Use this for initialization
    void Start ()
    {
        _musicClip = Resources.Load("Sounds/Music") as AudioClip;
        _musicClipAction = Resources.Load("Sounds/MusicAction2") as AudioClip;

        audio.clip = _musicClip;
    }

    public void SetMusic(WhichMusic whichMusic)
    {
        audio.Stop();

        if(whichMusic == WhichMusic.Menu)
            audio.clip = _musicClip;
        else
            audio.clip = _musicClipAction;

        if(Game.MusicOn)
            audio.Play();
    }

    // Update is called once per frame
    void Update () 
    {
        if(Game.MusicOn && !audio.isPlaying)
            audio.Play();
        else if(!Game.MusicOn)
            audio.Stop();

        if(Game.GamePaused)
        {
        	if(_gameUnpaused)
	        {
	        	_gameUnpaused = false;
	        	audio.volume = 0.3f;
	        }
        }
        else
        {
        	if(!_gameUnpaused)
	        {
	        	_gameUnpaused = true;
	        	// Calling Stop before Play restarts the track from its beginning after a pause.
	        	audio.Stop();
	        	audio.Play();
	        	audio.volume = 1f;
	        }
        }
	}
}
