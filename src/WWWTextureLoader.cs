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

		// The URL is kept in a field, so a second call before the first load finishes makes both
		// coroutines read the newer URL.
		StartCoroutine (LoadCoroutin ());
	}

	IEnumerator LoadCoroutin()
	{
		WWW www = new WWW (_url);

		yield return www;

		// Listeners receive the texture under the "loaded" event.
		dispatch ("loaded", www.texture);
	}
}
