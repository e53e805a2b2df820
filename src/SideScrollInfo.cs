using UnityEngine;

/// <summary>
/// Slides the notice left each physics step by _timescale × 0.25, starting at 2. From x 7 it eases
/// down by 0.1 per step to 0.2, and after x -1 it speeds back up to 2. At x -9 it clears
/// Game.SideScrollInfoActive and destroys itself.
/// </summary>
public class SideScrollInfo : MonoBehaviour 
{
    float _timescale = 2f;

    bool _slowedDown = false;
	// Use this for initialization
	void Start ()
    {
        _timescale = 2f;
	}
	
	void FixedUpdate ()
    {
        if(transform.position.x <= -9)
        {
            Game.SideScrollInfoActive = false;
            Destroy(gameObject);
        }

        if(_slowedDown)
        {
            if(_timescale > 0.2f)
                _timescale -= 0.1f;
        }
        else
        {
            if (_timescale < 2f)
                _timescale += 0.1f;
        }

        if (transform.position.x <= 7 && !_slowedDown)
            _slowedDown = true;

        if (transform.position.x <=-1 && _slowedDown)
            _slowedDown = false;

        transform.position += Vector3.left * _timescale * 0.25f;
	}
}
