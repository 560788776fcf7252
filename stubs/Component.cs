// Stand-in for Unity's Component: a part of a GameObject.
using System;
using System.Reflection;

namespace UnityEngine;

public class Component : Object {

	public GameObject gameObject;

	public Transform transform {
		get { return gameObject.transform; }
	}

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T> ();
	}

	// As in Unity, a copy takes the public fields; the others start anew.
	internal Component Copy () {
		var copy = (Component)Activator.CreateInstance (GetType (), true);
		foreach (var f in GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
			f.SetValue (copy, f.GetValue (this));
		return copy;
	}

	internal override bool Dead () {
		return gameObject.destroyed;
	}
}
