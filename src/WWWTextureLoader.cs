using UnityEngine;
using System.Collections;

public class WWWTextureLoader : EventDispatcher {

	public static WWWTextureLoader Create()
	{
		GameObject obj = new GameObject("WWWTextureLoader");

		return obj.AddComponent<WWWTextureLoader>();
	}

	string _url;
	public void LoadTexture(string url)
	{
		_url = url;

		// The coroutine reads the URL as it starts, so a later call does not change this load.
		StartCoroutine (LoadCoroutine ());
	}

	IEnumerator LoadCoroutine()
	{
		WWW www = new WWW (_url);

		yield return www;

		// Listeners receive the texture under the "loaded" event.
		dispatch ("loaded", www.texture);
	}
}
