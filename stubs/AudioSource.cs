// Stand-in for Unity's AudioSource: no sound, prints the clip it would play.
namespace UnityEngine;

public class AudioSource : Behaviour {

	public void PlayOneShot (AudioClip clip) {
		Debug.Log (gameObject.name + " plays sound " + clip.name);
	}
}
