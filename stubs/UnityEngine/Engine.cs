// Stand-in for the Unity engine: the scene and the frame loop that Unity runs, driven by the host.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// One thing drawn in the last Repaint: its kind, its rect in screen pixels, its text or texture name.
	/// </summary>
	public record Drawn(string Kind, Rect Rect, string Content);

	/// <summary>
	/// The host's side of the engine: it builds the scene, starts it, then runs it frame by frame.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		const float FixedStep = 0.02f;

		static readonly List<GameObject> _scene = new List<GameObject>();
		static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> _toStart = new List<MonoBehaviour>();
		static readonly HashSet<GameObject> _destroyed = new HashSet<GameObject>();
		static HashSet<(Collider2D, Collider2D)> _touching = new HashSet<(Collider2D, Collider2D)>();
		static double _time;
		static double _fixedTime;

		/// <summary>
		/// What the last Repaint drew: the screen.
		/// </summary>
		public static readonly List<Drawn> Drawn = new List<Drawn>();

		/// <summary>
		/// Set by Application.Quit: the host ends the loop after the frame.
		/// </summary>
		public static bool Quitting { get; internal set; }

		public static IEnumerable<GameObject> Objects
		{
			get { return _scene; }
		}

		/// <summary>
		/// An empty scene at time 0, for a new start in the same process.
		/// </summary>
		public static void Reset()
		{
			_scene.Clear();
			_behaviours.Clear();
			_toStart.Clear();
			_destroyed.Clear();
			_touching.Clear();
			Drawn.Clear();
			_time = _fixedTime = 0;
			Time.time = Time.deltaTime = 0;
			Quitting = false;
		}

		/// <summary>
		/// A template outside the scene: it gets no messages and no tag search finds it; its clones live.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// Awake for every behaviour in the order added; Start follows before the first Update.
		/// </summary>
		public static void Begin()
		{
			foreach(MonoBehaviour behaviour in _behaviours.ToArray())
				Send(behaviour, "Awake");
		}

		/// <summary>
		/// One frame of 1/60 s, with the input events that the host feeds it.
		/// </summary>
		public static void Frame(params Event[] events)
		{
			MonoBehaviour[] starting = _toStart.ToArray();
			_toStart.Clear();
			foreach(MonoBehaviour behaviour in starting)
				Send(behaviour, "Start");

			_time += FrameTime;
			Time.time = (float)_time;
			Time.deltaTime = FixedStep;
			while(_fixedTime + FixedStep <= _time)
			{
				_fixedTime += FixedStep;
				SendAll("FixedUpdate");
				Triggers();
			}

			Time.deltaTime = FrameTime;
			Input.events = events;
			SendAll("Update");
			Input.events = new Event[0];

			foreach(Event e in events.Append(new Event { type = EventType.Repaint }))
			{
				GUI.Begin(e);
				if(e.type == EventType.Repaint)
					Drawn.Clear();
				SendAll("OnGUI");
			}

			foreach(GameObject gameObject in _destroyed)
			{
				_scene.Remove(gameObject);
				_behaviours.RemoveAll(b => b.gameObject == gameObject);
				_toStart.RemoveAll(b => b.gameObject == gameObject);
			}
			_destroyed.Clear();
		}

		/// <summary>
		/// Sends a message such as OnApplicationQuit to every behaviour.
		/// </summary>
		public static void SendAll(string message)
		{
			foreach(MonoBehaviour behaviour in _behaviours.ToArray())
				Send(behaviour, message);
		}

		internal static void Join(GameObject gameObject)
		{
			_scene.Add(gameObject);
		}

		internal static void Register(MonoBehaviour behaviour)
		{
			_behaviours.Add(behaviour);
			_toStart.Add(behaviour);
		}

		internal static void Destroy(GameObject gameObject)
		{
			_destroyed.Add(gameObject);
		}

		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach(Component component in original.components.Where(c => !(c is Transform)))
				component.CloneTo(clone);
			foreach(MonoBehaviour behaviour in clone.components.OfType<MonoBehaviour>())
				Send(behaviour, "Awake");
			return clone;
		}

		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, args);
		}

		/// <summary>
		/// Two boxes that newly overlap send OnTriggerEnter2D to the behaviours on both objects.
		/// </summary>
		static void Triggers()
		{
			Collider2D[] colliders = _scene.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
			HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
			for(int i = 0; i < colliders.Length; i++)
			{
				for(int j = i + 1; j < colliders.Length; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					if(System.Math.Abs(p.x - q.x) * 2 >= a.size.x + b.size.x || System.Math.Abs(p.y - q.y) * 2 >= a.size.y + b.size.y)
						continue;
					touching.Add((a, b));
					if(_touching.Contains((a, b)))
						continue;
					foreach(MonoBehaviour behaviour in a.gameObject.components.OfType<MonoBehaviour>())
						Send(behaviour, "OnTriggerEnter2D", b);
					foreach(MonoBehaviour behaviour in b.gameObject.components.OfType<MonoBehaviour>())
						Send(behaviour, "OnTriggerEnter2D", a);
				}
			}
			_touching = touching;
		}
	}
}
