// Stand-in for Unity's player loop: the loaded scene, and each frame Awake once, Start once and Update
// on active objects' enabled scripts, then the Invoke timers that are due, by game time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(MonoBehaviour script, string method, double due)> timers = new List<(MonoBehaviour, string, double)>();
		static double now;

		// A new play: no scene, no timers, no saved prefs.
		public static void Reset()
		{
			scene.Clear();
			timers.Clear();
			PlayerPrefs.values.Clear();
			now = 0;
			Time.timeScale = 1;
			RenderSettings.fog = true;
		}

		public static void Frame()
		{
			now += Time.deltaTime * Time.timeScale;
			var all = scene.ToList();
			all.ForEach(Wake);
			var scripts = all.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
			foreach (var s in scripts)
				if (!s.started && Runs(s))
				{
					s.started = true;
					Call(s, "Start");
				}
			foreach (var s in scripts)
				if (s.started && Runs(s))
					Call(s, "Update");
			foreach (var t in timers.Where(t => t.due <= now + Time.deltaTime / 2).OrderBy(t => t.due).ToList())
			{
				timers.Remove(t);
				if (scene.Contains(t.script.gameObject))
					Call(t.script, t.method);
			}
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < System.Math.Round(seconds / Time.deltaTime); i++)
				Frame();
		}

		static bool Runs(MonoBehaviour s) => s.enabled && s.gameObject.activeInHierarchy && scene.Contains(s.gameObject);

		internal static void Invoke(MonoBehaviour script, string method, float delay)
		{
			timers.Add((script, method, now + delay));
		}

		// Awake runs once, as soon as a scene object is active.
		internal static void Wake(GameObject g)
		{
			if (!g.activeInHierarchy || !scene.Contains(g))
				return;
			foreach (var s in g.GetComponents<MonoBehaviour>())
				if (!s.awoken)
				{
					s.awoken = true;
					Call(s, "Awake");
				}
			foreach (var child in g.transform.children.ToList())
				Wake(child.gameObject);
		}

		internal static void Add(GameObject g)
		{
			scene.Add(g);
			foreach (var child in g.transform.children)
				Add(child.gameObject);
			if (g.transform.parent == null)
				Wake(g);
		}

		internal static void Remove(GameObject g)
		{
			scene.Remove(g);
			foreach (var child in g.transform.children)
				Remove(child.gameObject);
		}

		static void Call(MonoBehaviour s, string method)
		{
			s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(s, null);
		}
	}
}
