// Stand-in for the Unity engine (namespace UnityEngine): only the members the game's scripts call,
// and AddComponent for the start that builds the scene. It draws nothing; PlayerLoop.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// The cast means destroying a component throws here, unlike Unity, which accepts any
			// Object.
			PlayerLoop.Remove((GameObject)obj);
		}

		// Copies a prefab with its children and their scripts; references inside it point to the copy.
		public static Object Instantiate(Object original)
		{
			var copies = new Dictionary<Object, Object>();
			var copy = Copy((GameObject)original, null, copies);
			foreach (var script in copies.Values.OfType<MonoBehaviour>())
				foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(script) is Object o && copies.TryGetValue(o, out var to))
						f.SetValue(script, to);
			PlayerLoop.Add(copy);
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(parent == null ? g.name + "(Clone)" : g.name) { tag = g.tag, activeSelf = g.activeSelf };
			copies[g] = copy;
			copies[g.transform] = copy.transform;
			copy.transform.position = g.transform.position;
			copy.transform.forward = g.transform.forward;
			copy.transform.parent = parent;
			foreach (var c in g.components)
			{
				var cc = (Component)c.MemberwiseClone();
				cc.gameObject = copy;
				if (cc is MonoBehaviour m)
					m.awoken = m.started = false;
				copy.components.Add(cc);
				copies[c] = cc;
			}
			foreach (var child in g.transform.children.ToList())
				Copy(child.gameObject, copy.transform, copies);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			PlayerLoop.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// This only adds the component to the list, unlike Unity, which runs Awake immediately
			// on an active object.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// Active scene objects only: a prefab is no scene object.
		public static GameObject FindGameObjectWithTag(string tag) => PlayerLoop.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.Invoke(this, methodName, time);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void LookAt(Transform target)
		{
			var d = target.position - position;
			if (d.magnitude > 0)
				forward = d * (1 / d.magnitude);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			position = point + Vector3.Rotate(position - point, axis, angle);
			forward = Vector3.Rotate(forward, axis, angle);
		}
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

		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		// Rodrigues' rotation of v by degrees around axis.
		internal static Vector3 Rotate(Vector3 v, Vector3 axis, float degrees)
		{
			var k = axis * (1 / axis.magnitude);
			var a = degrees * Math.PI / 180;
			float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a), dot = k.x * v.x + k.y * v.y + k.z * v.z;
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			return v * cos + cross * sin + k * (dot * (1 - cos));
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play()
		{
			// Only logs the clip name and volume; no sound is played, unlike Unity.
			Debug.Log("audio: " + name + " plays " + clip?.name + " at volume " + volume);
		}
	}

	public class Avatar : Object { }

	public class Animator : Behaviour
	{
		public Avatar avatar;
	}

	public class Camera : Behaviour { }

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Fixed at 0.02 and ignores timeScale, unlike Unity, whose deltaTime scales with timeScale
		/// and is 0 when it is 0.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	// Kept in memory for one run; 0 for a key never set.
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int RandomRange(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			// Only prints the URL; nothing is opened, unlike Unity.
			Console.WriteLine("open URL: " + url);
		}
	}

	public static class RenderSettings
	{
		public static bool fog = true;
	}
}
