// Stand-in for Unity's GameObject: a named, tagged object in the scene with its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {

	public string tag = "Untagged";
	public Transform transform;
	internal List<Component> components = new List<Component> ();
	bool active = true;

	public GameObject () : this ("New Game Object") {
	}

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		Engine.objects.Add (this);
	}

	public GameObject gameObject {
		get { return this; }
	}

	public Animation animation {
		get { return GetComponent<Animation> (); }
	}

	public bool activeInHierarchy {
		get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	/// <summary>
	/// Unity calls OnEnable or OnDisable when this changes the object's state; this stub only sets
	/// the flag.
	/// </summary>
	public void SetActive (bool value) {
		active = value;
	}

	/// <summary>
	/// Unity runs the new component's Awake here; this stub calls no method.
	/// </summary>
	public T AddComponent<T> () where T : Component {
		var c = (T)Activator.CreateInstance (typeof (T), true);
		c.gameObject = this;
		components.Add (c);
		return c;
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T> ().FirstOrDefault ();
	}

	public void SendMessage (string methodName, object value) {
		foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
			b.Call (methodName, value);
	}

	public static GameObject Find (string name) {
		return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
	}

	public static GameObject FindGameObjectWithTag (string tag) {
		return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
	}

	internal GameObject Clone (Transform parent) {
		var copy = new GameObject (name) { tag = tag, active = active };
		copy.transform.position = transform.position;
		copy.transform.rotation = transform.rotation;
		if (parent != null)
			copy.transform.parent = parent;
		foreach (var c in components.Where (c => !(c is Transform))) {
			var k = c.Copy ();
			k.gameObject = copy;
			copy.components.Add (k);
		}
		foreach (var child in transform.children)
			child.gameObject.Clone (copy.transform);
		return copy;
	}
}
