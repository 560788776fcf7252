// Stand-in for Unity's TouchPhase: the touches the host hands on only begin.
namespace UnityEngine;

public enum TouchPhase {
	Began
}
