// Stand-in for Unity's Touch: one finger on the screen.
namespace UnityEngine;

public struct Touch {

	public Vector3 position;
	public TouchPhase phase;
}
