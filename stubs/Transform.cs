// Stand-in for Unity's Transform: position, rotation and the parent and children of an object.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {

	public Vector3 position;
	public Quaternion rotation;
	internal List<Transform> children = new List<Transform> ();
	Transform _parent;

	public Transform parent {
		get { return _parent; }
		set {
			_parent = value;
			value.children.Add (this);
		}
	}

	public Transform Find (string name) {
		return children.Find (c => c.gameObject.name == name);
	}
}
