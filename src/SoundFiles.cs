/*
 * Loads four effect clips in Awake and plays one at the world origin at volume 2 when
 * Game.SoundsOn is set.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundFiles : MonoBehaviour
{
    public enum AudioClipEnum
    {
        Button_Color
        , Button_Menu
        , Hit
        , Lose
    }

    AudioClip _buttonClip;
    AudioClip[] _sounds;

    void Awake ()
    {
        // The array order must match AudioClipEnum, because PlaySound indexes it by the enum's
        // integer value.
        _sounds = new AudioClip[4];

        _sounds[0] = Resources.Load("Sounds/Gameplay_Button_Color") as AudioClip;
        _sounds[1] = Resources.Load("Sounds/Gameplay_Button_Menu") as AudioClip;
        _sounds[2] = Resources.Load("Sounds/Gameplay_Hit") as AudioClip;
        _sounds[3] = Resources.Load("Sounds/Gameplay_Lose") as AudioClip;
	}

    public void PlaySound(AudioClipEnum aClipEnum)
    {
        if(Game.SoundsOn)
            AudioSource.PlayClipAtPoint(_sounds[(int)aClipEnum], Vector3.zero, 2f);
    }
}
