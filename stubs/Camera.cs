// Stand-in for Unity's Camera: renders nothing, keeps its field of view.
namespace UnityEngine;

public class Camera : Behaviour {

	public float fieldOfView = 60;
}
