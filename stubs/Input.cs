// Stand-in for Unity's Input: the touches of this frame, set by the host.
namespace UnityEngine;

public static class Input {

	public static Touch[] touches = new Touch[0];

	public static int touchCount {
		get { return touches.Length; }
	}

	public static Touch GetTouch (int index) {
		return touches[index];
	}
}
