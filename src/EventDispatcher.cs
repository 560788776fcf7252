using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps listeners by event name and hands the data of each dispatched event to them.
/// </summary>
public class EventDispatcher : MonoBehaviour {

	Dictionary<string, System.Action<object>> listeners = new Dictionary<string, System.Action<object>>();

	public void addEventListener(string type, System.Action<object> handler)
	{
		listeners.TryGetValue(type, out var current);
		listeners[type] = current + handler;
	}

	public void dispatch(string type, object data)
	{
		if (listeners.ContainsKey(type))
			listeners[type](data);
	}
}
