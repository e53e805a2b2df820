// Stand-in for the Unity engine: assets, Resources.Load and audio.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public static class Resources
	{
		/// <summary>
		/// The file of that name, whatever its extension, in the Resources folder beside the program;
		/// null when there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if(file == null)
				return null;
			Object asset = Path.GetExtension(file) == ".png" ? new Texture2D() : Path.GetExtension(file) == ".mat" ? new Material() : new AudioClip();
			asset.name = Path.GetFileNameWithoutExtension(file);
			return asset;
		}
	}

	/// <summary>
	/// Keeps its state and prints a line for each clip played.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("[sound] " + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Debug.Log("[sound] " + clip.name);
		}
	}
}
