/*
 * Sends this object's NavMeshAgent toward the object named Cube while playing its run animation,
 * then after 15 seconds replaces it with a copy at a fixed point.
 */
using UnityEngine;
using System.Collections;

public class DeerAI : MonoBehaviour {
	
	public Transform target;
	public NavMeshAgent agent;
	public Transform startPoit;
	// Use this for initialization
	void Start () {
		target = GameObject.Find ("Cube").transform;
		gameObject.animation.Play ("run_");
		agent = gameObject.GetComponent <NavMeshAgent> ();
		agent.SetDestination (target.position);
		StartCoroutine (StagDestroy());
	}
	


	IEnumerator StagDestroy()
	{
		yield return new WaitForSeconds (15f);
		// The copy runs its own Start, so the cycle repeats from this point.
		Instantiate (gameObject, new Vector3(-679.44f,14,89.39f),Quaternion.Euler(0,180,0));
		Destroy (gameObject);
	}
}
