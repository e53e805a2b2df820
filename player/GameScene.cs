// The scene that Unity would load, built as the Unity scene held it; the player and the tests start the game here.
using UnityEngine;

/// <summary>
/// Builds in code the objects a Unity scene would hold, each with its components, then returns the
/// Game component after Awake, Start and one frame have run.
/// </summary>
public static class GameScene
{
	/// <summary>
	/// Builds the scene on a 640x960 screen, with preferences kept in the given file, starts it and runs its first frame.
	/// </summary>
	public static Game Build(string preferencesFile)
	{
		// Clears what an earlier Build in the same process left behind: objects, behaviours,
		// touching pairs, time and the quit flag.
		Engine.Reset();
		Screen.width = 640;
		Screen.height = 960;
		// The file is read only on the first PlayerPrefs access, and a missing file gives an empty
		// set of values.
		PlayerPrefs.UseFile(preferencesFile);

		GameObject surfaceObject = Visible(new GameObject("DefenseSurface"), new Vector3(0, -4, 0), "DefenseSurface");
		surfaceObject.AddComponent<Collider2D>().size = new Vector2(8, 0.2f);
		DefenseSurface surface = surfaceObject.AddComponent<DefenseSurface>();
		surface.DefenseSurfaceGlowObject = Visible(new GameObject("DefenseSurfaceGlow"), new Vector3(0, -4, 0), null);
		surface.DefenseSurfaceGlowObject.AddComponent<DefenseSurfaceGlow>();
		surface.DefenseBackgroundButtonQuad = Visible(new GameObject("DefenseBackgroundButtonQuad"), new Vector3(0, -4.5f, 0), "ButtonQuad");

		GameObject gameObject = new GameObject("Game");
		Game game = gameObject.AddComponent<Game>();
		gameObject.AddComponent<PlayerPreferences>();
		gameObject.AddComponent<SoundFiles>();
		game.guiSkin = new GUISkin { name = "GameSkin" };
		game.DefenseSurface = surfaceObject;

		game.MusicObject = new GameObject("Music");
		game.MusicObject.AddComponent<MusicFiles>();

		game.SpawnPlaces = new GameObject("SpawnPlaces");
		SpawnPoints spawnPoints = game.SpawnPlaces.AddComponent<SpawnPoints>();
		spawnPoints.SpawnPlaces = new GameObject[4];
		for(int i = 0; i < spawnPoints.SpawnPlaces.Length; i++)
		{
			spawnPoints.SpawnPlaces[i] = new GameObject("SpawnPlace" + (i + 1));
			// Four places on y 6, spaced 1.5 apart: x is -2.25, -0.75, 0.75 and 2.25.
			spawnPoints.SpawnPlaces[i].transform.position = new Vector3(-2.25f + 1.5f * i, 6, 0);
		}
		// A prefab stays outside the scene, so this EnemyScript never gets messages; each clone's
		// copy gets Awake as soon as the clone is made.
		spawnPoints.Enemy = Visible(Engine.Prefab("Enemy"), Vector3.zero, null);
		spawnPoints.Enemy.AddComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		spawnPoints.Enemy.AddComponent<EnemyScript>();

		game.SideScrollInfo = Visible(Engine.Prefab("SideScrollInfo"), new Vector3(8, 1, 0), null);
		// No tag search finds this prefab itself, but its clones copy the tag.
		game.SideScrollInfo.tag = "SideScrollInfo";
		game.SideScrollInfo.AddComponent<SideScrollInfo>();

		game.AdObject = new GameObject("Ads");
		game.AdObject.AddComponent<AdScript>();

		Visible(new GameObject("Background"), new Vector3(0, 0, 1), "Background").AddComponent<BackgroundParalax>();

		// Begin sends Awake only to behaviours added so far, so every object must be built before
		// it; Frame then sends Start before the first Update.
		Engine.Begin();
		Engine.Frame();
		return game;
	}

	static GameObject Visible(GameObject gameObject, Vector3 position, string material)
	{
		gameObject.transform.position = position;
		// A null name leaves a renderer with no material, which Look prints as an empty material
		// name.
		gameObject.AddComponent<Renderer>().material = material == null ? null : new Material { name = material };
		return gameObject;
	}
}
