// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts,
// the example and the tests use, done the engine's way. It draws nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which destroys at the end of the frame, this stub runs OnDestroy at once
		/// and only detaches the object from its parent.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.SendMessage("OnDestroy");
			obj.transform.parent = null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>
		/// Copies only the non-Transform components, shallowly, with no children and a default
		/// position, unlike Unity's full clone.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name + "(Clone)");
			foreach (var component in original.components.FindAll(component => !(component is Transform)))
			{
				copy.Attach((Component)component.MemberwiseClone());
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Runs Awake even on an inactive object, unlike Unity, which waits until the object
			// becomes active.
			return Attach(new T());
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToArray())
			{
				Call(component, methodName);
			}
		}

		private static void Call(Component component, string methodName)
		{
			for (var type = component.GetType(); type != null; type = type.BaseType)
			{
				var method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (method != null)
				{
					method.Invoke(component, null);
					return;
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		private readonly List<Transform> _children = new List<Transform>();
		private Transform _parent;

		public Vector3 position;

		public Quaternion rotation;

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?._children.Remove(this);
				_parent = value;
				_parent?._children.Add(this);
			}
		}

		public Transform Find(string name)
		{
			return _children.Find(child => child.gameObject.name == name);
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// A settable field here; in Unity it is read-only and finds the camera tagged MainCamera.
		/// </summary>
		public static Camera main;

		public float orthographicSize;

		public float aspect;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Random
	{
		private static readonly System.Random Generator = new System.Random();

		public static float value => (float)Generator.NextDouble();

		public static float Range(float min, float max) => min + value * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play() => Debug.Log("Sound: " + clip.name);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) => Debug.Log("Analytics: " + customEventName);
	}
}
