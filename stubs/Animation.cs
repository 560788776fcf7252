// Stand-in for Unity's Animation: plays nothing, prints the clip that would play.
namespace UnityEngine;

public class Animation : Behaviour {

	public void Play (string animation) {
		Debug.Log (gameObject.name + " at " + transform.position + " plays " + animation);
	}
}
