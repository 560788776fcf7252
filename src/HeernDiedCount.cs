/*
 * Ends a level in success once the saved kill count reaches that level's target. deerAnimation
 * adds one to "Sragdied" per dead deer, and Update checks the pair of current level and count
 * every frame. On a match, showPanel waits one second, shows an ad, opens the success panels on
 * the NewBehviour of "Code", stops its timer, and turns off player input and zoom.
 */
using UnityEngine;
using System.Collections;


	public class HeernDiedCount : MonoBehaviour {
		 deerAnimation danim;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {

		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 1 && PlayerPrefs.GetInt("Sragdied") == 2 )
		{
				// Clearing the count first keeps the next frame from matching again and starting a
				// second panel coroutine.
				PlayerPrefs.SetInt("Sragdied",0);
				StartCoroutine(showPanel());
			// Only the level 1 row raises LevelCompleted here; e.g. LevelCompleted 1 becomes 2.
			if(PlayerPrefs.GetInt("CurrentSelectedLevel") == PlayerPrefs.GetInt("LevelCompleted"))
			{
				PlayerPrefs.SetInt("LevelCompleted",PlayerPrefs.GetInt("LevelCompleted")+1);
			}
			
		}
		// Kill targets are 2, 3, 5, 7, 8 and 10 for levels 1 to 6.
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 2 && PlayerPrefs.GetInt("Sragdied") == 3 )
		{
			PlayerPrefs.SetInt("Sragdied",0);
			StartCoroutine(showPanel());
				
		}
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 3 && PlayerPrefs.GetInt("Sragdied") == 5 )
		{
			PlayerPrefs.SetInt("Sragdied",0);
			StartCoroutine(showPanel());
			
		}
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 4 && PlayerPrefs.GetInt("Sragdied") == 7 )
		{
			PlayerPrefs.SetInt("Sragdied",0);
			StartCoroutine(showPanel());
			
		}
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 5 && PlayerPrefs.GetInt("Sragdied") == 8 )
		{
			PlayerPrefs.SetInt("Sragdied",0);
			StartCoroutine(showPanel());
			
		}

		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 6 && PlayerPrefs.GetInt("Sragdied") == 10 )
		{
			PlayerPrefs.SetInt("Sragdied",0);
			StartCoroutine(showPanel());
			
		}
		
		}
		
		IEnumerator showPanel()
		{	
			yield return new WaitForSeconds(1);
			GameObject.Find("Interstitial Ad").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
			GameObject.Find("Code").GetComponent<NewBehviour>().popPanel.SetActive(true);
			GameObject.Find("Code").GetComponent<NewBehviour>().congrxPanel.SetActive(true);
			GameObject.Find("Code").GetComponent<NewBehviour>().stopTimeCount();
			transform.GetComponent<FPSInputControllerMobile>().ZoomControl();
			transform.GetComponent<FPSInputControllerMobile>().enabled=false;
			
			GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>().Zooming = false;
				StopCoroutine(showPanel());
		}
	}
