// Stand-in for the Unity engine: objects, components and the scene's members that the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Unity also clones a lone component together with its object; this stub casts to
			// GameObject, so any other Object throws InvalidCastException.
			Transform transform = ((GameObject)original).transform;
			return Instantiate(original, transform.position, transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone((GameObject)original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			// Unity's Destroy removes only the component when it is given one; here every Object
			// is cast to GameObject, so a component throws InvalidCastException.
			Engine.Destroy((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		public string tag = "Untagged";

		/// <summary>
		/// Joins the scene, as in Unity.
		/// </summary>
		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			Add(new Transform());
			if(inScene)
				Engine.Join(this);
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Adds the components that the type's [RequireComponent] names first.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			foreach(RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
			{
				if(!components.Any(required.type.IsInstanceOfType))
					Add((Component)Activator.CreateInstance(required.type));
			}
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if(inScene && component is MonoBehaviour behaviour)
				Engine.Register(behaviour);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// A copy with every field value, as Unity's serialization makes it, on another object.
		/// </summary>
		internal Component CloneTo(GameObject owner)
		{
			return owner.Add((Component)MemberwiseClone());
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}

	/// <summary>
	/// A box of the given size around the object's position.
	/// </summary>
	public class Collider2D : Component
	{
		public Vector2 size;
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
