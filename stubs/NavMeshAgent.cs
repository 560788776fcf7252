// Stand-in for Unity's NavMeshAgent: no navigation, prints where the agent is sent and when it stops.
namespace UnityEngine;

public class NavMeshAgent : Behaviour {

	public void SetDestination (Vector3 target) {
		Debug.Log (gameObject.name + " heads for " + target);
	}

	public void Stop () {
		Debug.Log (gameObject.name + " stops");
	}
}
