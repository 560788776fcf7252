using UnityEngine;
using System.Collections;

public class deerAnimation : MonoBehaviour {

	public bool isStagdie;
	private NavMeshAgent agent;
	// A deer already hit takes no more bullets, so its kill counts once.
	private bool isHit;
	// Use this for initialization
	void Start () {
		agent = this.gameObject.GetComponent<NavMeshAgent>();
	
		}
		
		void OnCollisionEnter(Collision col)
		{
				if (col.gameObject.tag == "Bullet" && !isHit) {
					isHit = true;
					// The deer stops moving when hit; the kill is counted after the hit and death
					// animations, 4 seconds in total.
					agent.Stop();
					// A hit deer is no longer replaced at the end of its run, so its kill still counts.
					if (GetComponent<DeerAI>() != null) GetComponent<DeerAI>().StopAllCoroutines();
					if (GetComponent<Deer_AI>() != null) GetComponent<Deer_AI>().StopAllCoroutines();
			        this.gameObject.animation.Play("getHit_");
					StartCoroutine(Die());

				}

		}

		// Update is called once per frame
		void Update () {

		}

	IEnumerator Die()
	{	
		yield return new WaitForSeconds(1);
		this.gameObject.animation.Play("death_");
		yield return new WaitForSeconds(3);
		PlayerPrefs.SetInt ("Sragdied", PlayerPrefs.GetInt("Sragdied")+1);
		isStagdie=true;
		// On levels 4 and 5, a new deer spawns at a fixed point each time one is killed.
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 4 || PlayerPrefs.GetInt("CurrentSelectedLevel") == 5)
		{
			Instantiate(this.gameObject,new Vector3(-679.44f, 14.0f, 89.39f),Quaternion.Euler(0,180, 0));
	
		}
		Destroy (this.gameObject);
		
	}
}
