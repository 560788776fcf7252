using UnityEngine;
using System.Collections;

public class Deer_AI : MonoBehaviour
{
		public Transform target;
		public NavMeshAgent agent;
		public Transform startPoit;

		void Start ()
		{
				target = GameObject.Find ("Cube1").transform;
				this.gameObject.animation.Play ("run_");
				this.agent = this.gameObject.GetComponent<NavMeshAgent> ();
				agent.SetDestination (target.position);
				// Each deer runs toward the object named "Cube1" and is replaced after 15 seconds unless hit.
				StartCoroutine (StagDestroy ());
		}

		IEnumerator StagDestroy ()
		{
				yield return new WaitForSeconds (15);
				// The copy is a clone of this deer, so it has this script and starts its own run
				// and timer.
				Instantiate (this.gameObject, new Vector3 (-687.7f, 14.0f, -262.0f), Quaternion.Euler (0, 0, 0));
				Destroy (this.gameObject);
		}

		// Update is called once per frame
		void Update ()
		{
		}
}
