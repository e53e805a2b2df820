/*
 * Spawns coloured enemies on a countdown and raises a speed level over time; both timers count
 * down with Time.deltaTime inside UpdateSpawnPoints. Each spawn gets a random spawn place, a
 * colour whose index selects both its tag and its material, and the current speed level. Each
 * speed-up shortens spawn delays and queues a notice that Game shows once no other notice is
 * active.
 */
using UnityEngine;

public class SpawnPoints : MonoBehaviour
{
    public GameObject[] SpawnPlaces;
    public GameObject Enemy;

    Vector3[] _spawnPlacesPositions;
    float _NextWaveModifier = 0.025f;
    int _SpeedUpModifier = 0;
    float _TimeToNextWaveModifier = GameStatics.TimeToNextWaveModifier;
	float _NextWave = 2.5f;
    float _MaxTimeToNextWave = 1f;
    float _MinTimeToNextWave = 0.5f;

    int _lastColourIndex;
    int _howManyColoursActive = 2;

    Material[] _enemyMaterials;
    Material _speedUpMaterial;

    bool _sideScrollReady = false;

    #region Mono

    void Awake()
    {
        _spawnPlacesPositions = new Vector3[SpawnPlaces.Length];

        for(int i = 0; i < SpawnPlaces.Length; i++)
        {
            _spawnPlacesPositions[i] = SpawnPlaces[i].transform.position;
        }

        // Loads one material per colour tag, so a single colour index picks a matching tag and
        // material.
        _enemyMaterials = new Material[GameStatics.SurfaceColourTag.Length];

        for(int i = 0; i < _enemyMaterials.Length; i++)
        {
            _enemyMaterials[i] = Resources.Load("Textures/Materials/Enemy" + GameStatics.SurfaceColourMods[i]) as Material;
        }

        _speedUpMaterial = Resources.Load("Textures/Materials/Alert_Speed") as Material;
    }

    #endregion
    #region Other

    float GetNextWaveTime()
    {
        // The delay range shrinks with speed level s: from 0.5–1 at level 0 down to 0.125–0.25 at
        // level 15.
        return Random.Range(_MinTimeToNextWave - _NextWaveModifier * _SpeedUpModifier, _MaxTimeToNextWave - (_NextWaveModifier * _SpeedUpModifier) * 2);
    }

    public void UpdateHowManyColoursActive(int howMany)
    {
        _howManyColoursActive = howMany;
    }

    public void Reset()
    {
        _SpeedUpModifier = 0;
        _TimeToNextWaveModifier = GameStatics.TimeToNextWaveModifier;
        _NextWave = 2.5f;
        _lastColourIndex = 0;
    }

    int WhichColour()
    {
        // The integer Range excludes its top, so this picks the neighbour below, the same index or
        // the neighbour above, wrapping at the ends; with 3 colours, -1 becomes 2 and 3 becomes 0.
        int which = Random.Range(_lastColourIndex - 1, _lastColourIndex + 2);

        if(which == -1)
            which = _howManyColoursActive - 1;
        else if(which == _howManyColoursActive)
            which = 0;
        else if(which == _howManyColoursActive + 1)
            which = 1;

        _lastColourIndex = which;
        return which;
    }

    public void UpdateSpawnPoints(Game game)
    {
        if(_NextWave <= 0)
        {
            int whichPlace = Random.Range(0, _spawnPlacesPositions.Length);
            GameObject spawned = (GameObject)Instantiate(Enemy, _spawnPlacesPositions[whichPlace], Enemy.transform.rotation);

            int colourIndex = WhichColour();
            spawned.tag = GameStatics.SurfaceColourTag[colourIndex];
            spawned.renderer.material = _enemyMaterials[colourIndex];

            spawned.GetComponent<EnemyScript>().SetUpSpeedLevel(_SpeedUpModifier);

            _NextWave = GetNextWaveTime();
        }
        else
            _NextWave -= Time.deltaTime;

        if(_SpeedUpModifier < 15 && _TimeToNextWaveModifier <= 0)
        {
            _SpeedUpModifier++;
            // Each level waits longer than the last; after reaching level 1, the next wait is
            // twice GameStatics.TimeToNextWaveModifier.
            _TimeToNextWaveModifier = GameStatics.TimeToNextWaveModifier * (_SpeedUpModifier + 1);
            _sideScrollReady = true;
        }
        else if(_SpeedUpModifier != 15)
            _TimeToNextWaveModifier -= Time.deltaTime;

        // Speed-ups that arrive while a notice is scrolling merge into a single pending notice.
        if(_sideScrollReady && !Game.SideScrollInfoActive)
        {
            game.ShowSideScrollInfo(_speedUpMaterial);
            _sideScrollReady = false;
        }
    }

    public Vector3 GetPosition(int i)
    {
        return _spawnPlacesPositions[i];
    }

    #endregion
}
