/*
 * Runs the level countdown and the pause, resume, replay, menu and next buttons. Start hooks each
 * button to OnBtnClick, which picks an action by the clicked object's name. It also starts
 * timerCount, which takes a second off baseTime, waits a second and restarts itself until time
 * runs out. LevelSpawn sets baseTime, and HandlePauseEvent calls HandlePauseBtn.
 */
using UnityEngine;
using System.Collections;

public class NewBehviour : MonoBehaviour {

		public int baseTime = 20;
		public GameObject pauseBtn;
		public GameObject pausePanel;
		public GameObject Resume;
		public GameObject Replay;
		public GameObject Main;
		public GameObject pRestartBtn;
		public GameObject pmainBnt;
		public GameObject fnext;
		public GameObject popPanel;
		public GameObject congrxPanel;
		public GameObject soryPanel;
		public UILabel Timer; 
		public AudioClip btnSound;
		GunHanddle gunHanddle;
		// Use this for initialization
		void Start () {
				UIEventListener.Get(pauseBtn).onClick+=OnBtnClick;
				UIEventListener.Get(Resume).onClick+=OnBtnClick;
				UIEventListener.Get(Replay).onClick+=OnBtnClick;
				UIEventListener.Get(Main).onClick+=OnBtnClick;
				UIEventListener.Get(pRestartBtn).onClick+=OnBtnClick;
				UIEventListener.Get(pmainBnt).onClick+=OnBtnClick;
				UIEventListener.Get(fnext).onClick+=OnBtnClick;
		StartCoroutine("timerCount");

		// Level 6 has no following level, so its next button is hidden.
		if(PlayerPrefs.GetInt("CurrentSelectedLevel") == 6 )
		{
			fnext.SetActive(false);
		}
		}
		
		// Update is called once per frame
		void Update () {
		// The label is refreshed every frame, so it shows baseTime whether or not the countdown
		// runs.
		Timer.text = baseTime.ToString();

		}

	void OnBtnClick(GameObject obj)
	{
		switch (obj.name) {
						case "PauseBtn":
								HandlePauseBtn ();
								break;

						case "resumeBtn":
				GameObject.Find("Code").GetComponent<AudioSource>().PlayOneShot(btnSound);
						GameObject.Find("Player").GetComponent<FPSInputControllerMobile>().enabled=true;
								Debug.Log ("Click the main Resume!!");
								this.pauseBtn.SetActive (true);
								this.pausePanel.SetActive (false);
								Time.timeScale = 1;
						GameObject.Find("New Sprite").GetComponent<HandlePauseEvent>().myimg.enabled=true;
						// The stopped tick has already taken its second, so the restart gives it back.
						baseTime++;
						StartCoroutine("timerCount");
					
						break;

				case "replay":
				GameObject.Find("Code").GetComponent<AudioSource>().PlayOneShot(btnSound);
						Application.LoadLevel ("GamePlayScene");
					
						break;

				case "main":
				GameObject.Find("Code").GetComponent<AudioSource>().PlayOneShot(btnSound);
						Time.timeScale = 1;
						Application.LoadLevel ("main Menu");
						break;

				case "next":
				GameObject.Find("Code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				// "next" moves to the following level and unlocks it if it is the first locked
				// level.
				PlayerPrefs.SetInt("CurrentSelectedLevel",PlayerPrefs.GetInt("CurrentSelectedLevel")+1);
				
				// E.g. on level 2 with LevelCompleted 2, next sets level 3, which equals 2 + 1, so
				// LevelCompleted becomes 3.
				if(PlayerPrefs.GetInt("CurrentSelectedLevel")== PlayerPrefs.GetInt("LevelCompleted")+1)
				{
					PlayerPrefs.SetInt("LevelCompleted",PlayerPrefs.GetInt("LevelCompleted")+1);
				}

				Application.LoadLevel("GamePlayScene");
				break;

		}

	}

		IEnumerator timerCount()
		{
			// The second is taken before the wait, so starting at 70 the label shows 69 at once;
			// after the wait, 0 or less opens the failure panels.
			baseTime--;
			yield return new WaitForSeconds(1);
			if (baseTime <= 0) {
					baseTime = 0;
				GameObject.Find("Interstitial Ad").GetComponent<AndroidAdMobBannerInterstitial>().ShowBanner();
		
					StopCoroutine ("timerCount");
					popPanel.SetActive (true);
					soryPanel.SetActive (true);
					GameObject.Find("Player").GetComponent<FPSInputControllerMobile>().ZoomControl();
					GameObject.Find("Player").GetComponent<FPSInputControllerMobile>().enabled=false;
					GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>().Zooming=false;
			
			} else {
					StartCoroutine ("timerCount");				
			}
	
		}
		public void HandlePauseBtn()
		{
		Heyzap.HZInterstitialAd.Show();
			pauseBtn.SetActive (false);
			// A time scale of 0 also halts the WaitForSeconds in timerCount, because it waits on
			// scaled time.
			Time.timeScale = 0;
			this.pausePanel.SetActive (true);
		GameObject.Find("Player").GetComponent<FPSInputControllerMobile>().enabled=false;
			StopCoroutine ("timerCount");
		}

		public void stopTimeCount()
		{
			StopCoroutine("timerCount");
		}
	}
