// The start: does Unity's part. Builds the scene, runs it, and takes one button press a line:
// "METHOD [N]" on the MatchManager object, "OBJECT METHOD [N]" on a named object, "wait S" seconds.
// After each line it prints what changed on screen (+name, -name) and the PlayerPrefs set (key=value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

var mms = Scene.Build();
PlayerLoop.Frame();
var shown = new Dictionary<object, (string label, bool on)>();
var prefs = new Dictionary<string, int>();
Show();
for (string line; (line = Console.ReadLine()) != null; Show())
{
	Console.WriteLine("> " + line);
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try
	{
		if (words[0] == "wait")
			PlayerLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (!Press(words))
			Console.WriteLine("no such button: " + line);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + (e.InnerException ?? e).Message);
	}
}

// "METHOD [N]" on the MatchManager object's scripts, "OBJECT METHOD [N]" on the named object's, then a frame.
bool Press(string[] words)
{
	var target = mms.gameObject;
	if (words.Length > 1 && !int.TryParse(words[1], out _))
	{
		target = PlayerLoop.scene.FirstOrDefault(g => g.name == words[0]);
		words = words[1..];
	}
	var arguments = words.Skip(1).Select(w => (object)int.Parse(w)).ToArray();
	foreach (var script in target?.GetComponents<MonoBehaviour>() ?? new MonoBehaviour[0])
	{
		var method = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance);
		if (method?.GetParameters().Length == arguments.Length)
		{
			method.Invoke(script, arguments);
			PlayerLoop.Frame();
			return true;
		}
	}
	return false;
}

void Show()
{
	var now = new Dictionary<object, (string label, bool on)>();
	foreach (var g in PlayerLoop.scene)
	{
		now[g] = (Path(g), g.activeInHierarchy);
		var scripts = g.GetComponents<Behaviour>();
		foreach (var b in scripts)
		{
			var same = scripts.Where(s => s.GetType() == b.GetType()).ToList();
			now[b] = (Path(g) + "." + b.GetType().Name + (same.Count > 1 ? same.IndexOf(b).ToString() : ""), b.enabled);
		}
	}
	bool Was(object key) => shown.TryGetValue(key, out var was) && was.on;
	// An object whose parent comes or goes with it is not named again; a script only when turned on or off.
	var changes = now.Where(n => n.Key is GameObject g
			? n.Value.on != Was(g) && !(g.transform.parent?.gameObject is { } p && now[p].on != Was(p))
			: shown.ContainsKey(n.Key) && n.Value.on != Was(n.Key))
		.Select(n => (n.Value.on ? "+" : "-") + n.Value.label)
		.Concat(shown.Where(s => s.Key is GameObject && s.Value.on && !now.ContainsKey(s.Key)).Select(s => "-" + s.Value.label));
	var set = PlayerPrefs.values.Where(p => !prefs.TryGetValue(p.Key, out var v) || v != p.Value).Select(p => p.Key + "=" + p.Value);
	foreach (var text in new[] { string.Join(" ", changes), string.Join(" ", set) })
		if (text.Length > 0)
			Console.WriteLine(text);
	shown = now;
	prefs = new Dictionary<string, int>(PlayerPrefs.values);
}

static string Path(GameObject g) => g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
