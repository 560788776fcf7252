// Stand-in for Unity's Collision: what the host hands on with OnCollisionEnter.
namespace UnityEngine;

public class Collision {

	public GameObject gameObject;
}
