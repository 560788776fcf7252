// Stand-in for Unity's MonoBehaviour: messages by name, coroutines and print.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {

	internal bool started;

	internal object Call (string method, object value) {
		var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return m == null ? null : m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
	}

	public Coroutine StartCoroutine (string methodName) {
		return Run ((IEnumerator)Call (methodName, null), methodName);
	}

	public Coroutine StartCoroutine (IEnumerator routine) {
		return Run (routine, null);
	}

	/// <summary>
	/// Unity refuses to start a coroutine on an inactive object; this stub starts it anyway.
	/// </summary>
	Coroutine Run (IEnumerator routine, string name) {
		var c = new Coroutine { owner = this, routine = routine, name = name };
		Engine.coroutines.Add (c);
		c.Step ();
		return c;
	}

	public void StopCoroutine (string methodName) {
		Engine.coroutines.RemoveAll (c => c.owner == this && c.name == methodName);
	}

	public void StopCoroutine (IEnumerator routine) {
		Engine.coroutines.RemoveAll (c => c.routine == routine);
	}

	public void StopAllCoroutines () {
		Engine.coroutines.RemoveAll (c => c.owner == this);
	}

	public static void print (object message) {
		Debug.Log (message);
	}
}
