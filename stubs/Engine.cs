// Stand-in for the Unity player's loop, the host's entry: scenes registered by name, one frame run at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine {

	internal static List<GameObject> objects = new List<GameObject> ();
	internal static List<Coroutine> coroutines = new List<Coroutine> ();
	internal static List<GameObject> doomed = new List<GameObject> ();
	internal static double time;
	internal static int frame;
	internal static string load;
	static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

	public static void Register (string scene, Action build) {
		scenes[scene] = build;
	}

	// Takes an object and its children out of the scene, as a prefab that Instantiate copies.
	public static void Prefab (GameObject prefab) {
		objects.Remove (prefab);
		foreach (var child in prefab.transform.children)
			Prefab (child.gameObject);
	}

	// input is what the host hands on this frame (clicks, hits), after Start and before Update.
	public static void Frame (float seconds, Action input = null) {
		frame++;
		time += seconds * Time.timeScale;
		var scene = objects.Where (o => o.activeInHierarchy).ToList ();
		Each (scene, b => {
			if (!b.started) {
				b.started = true;
				b.Call ("OnEnable", null);
				b.Call ("Start", null);
			}
		});
		if (input != null)
			input ();
		Each (scene, b => {
			if (b.started)
				b.Call ("Update", null);
		});
		foreach (var c in coroutines.ToList ())
			if (c.Ready ())
				c.Step ();
		foreach (var o in doomed)
			Kill (o);
		doomed.Clear ();
		if (load != null) {
			objects.ToList ().ForEach (Kill);
			Debug.Log ("level loaded: " + load);
			scenes[load] ();
			load = null;
		}
		coroutines.RemoveAll (c => c.owner == null);
	}

	static void Each (List<GameObject> scene, Action<MonoBehaviour> call) {
		foreach (var o in scene)
			foreach (var b in o.components.OfType<MonoBehaviour> ().ToList ())
				if (b.enabled && o.activeInHierarchy)
					call (b);
	}

	static void Kill (GameObject o) {
		o.destroyed = true;
		objects.Remove (o);
		foreach (var child in o.transform.children)
			Kill (child.gameObject);
	}
}
