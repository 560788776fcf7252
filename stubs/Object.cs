// Stand-in for Unity's Object: a name, Instantiate, Destroy, FindObjectOfType and the == that treats a destroyed object as null.
using System;
using System.Linq;

namespace UnityEngine;

public class Object {

	public string name;
	internal bool destroyed;

	internal virtual bool Dead () {
		return destroyed;
	}

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		var copy = ((GameObject)original).Clone (null);
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	/// <summary>
	/// Unity's Destroy also takes a component and removes just it; this stub casts to GameObject,
	/// so a component throws.
	/// </summary>
	public static void Destroy (Object obj) {
		Engine.doomed.Add ((GameObject)obj);
	}

	public static Object FindObjectOfType (Type type) {
		return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).FirstOrDefault (type.IsInstanceOfType);
	}

	public static bool operator == (Object a, Object b) {
		bool aNull = (object)a == null || a.Dead (), bNull = (object)b == null || b.Dead ();
		return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
	}

	public static bool operator != (Object a, Object b) {
		return !(a == b);
	}
}
