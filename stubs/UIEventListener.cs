// Stand-in for NGUI's UIEventListener: hands the "OnClick" message that NGUI sends an object on to onClick.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour {

	public Action<GameObject> onClick;

	public static UIEventListener Get (GameObject go) {
		return go.GetComponent<UIEventListener> () ?? go.AddComponent<UIEventListener> ();
	}

	void OnClick () {
		if (onClick != null)
			onClick (gameObject);
	}
}
