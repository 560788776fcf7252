// Stand-in for Unity's PlayerPrefs: ints saved by key, kept in memory for one run.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs {

	static Dictionary<string, int> ints = new Dictionary<string, int> ();

	public static int GetInt (string key, int defaultValue = 0) {
		return ints.TryGetValue (key, out var value) ? value : defaultValue;
	}

	public static void SetInt (string key, int value) {
		ints[key] = value;
	}

	public static void DeleteAll () {
		ints.Clear ();
	}
}
