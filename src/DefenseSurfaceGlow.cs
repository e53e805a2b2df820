/*
 * Loads five glow materials named by GameStatics.DefenseSurfaceGlow once in Awake and starts
 * hidden with the first; ChangeMaterial takes an index from 0 to 4.
 */
using UnityEngine;

public class DefenseSurfaceGlow : MonoBehaviour
{

	private Material[] _materials;

	void Awake ()
	{
		
		_materials = new Material[5];
		string path = "Textures/Materials/";
		for (int i = 0; i < 5; i++) {
			_materials [i] = Resources.Load (path + GameStatics.DefenseSurfaceGlow [i])as Material;
		}

		renderer.material = _materials [0];
		renderer.enabled = false;
	}

	public void SwitchOnOff (bool value)
	{
		renderer.enabled = value;
		 
	}

	public void ChangeMaterial (int i)
	{
		renderer.material = _materials [i];
	}

}
