/*
 * Opens level buttons on the menu from the saved progress, then starts the chosen level. OnEnable
 * reads "LevelCompleted", the number of open levels. For each open button it hides the "Sprite"
 * child and hooks OnLevelSelect. OnLevelSelect stores the level number in "CurrentSelectedLevel",
 * which the game scene reads, and loads "GamePlayScene".
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
		public GameObject[] buttonArray;
		public AudioClip btnSound;

		// Use this for initialization
		void Start ()
		{
				Debug.Log ("The Level Completed is" + PlayerPrefs.GetInt ("LevelCompleted"));
		}

		void OnEnable ()
		{
				// A new game has level 1 open; a saved value stays.
				PlayerPrefs.SetInt ("LevelCompleted", PlayerPrefs.GetInt ("LevelCompleted", 1));
				// Nine buttons are expected in buttonArray; with LevelCompleted 3, buttons 0 to 2
				// open and the rest keep their sprite and get no handler.
				for (int i=0; i<9; i++) {
						if (i<PlayerPrefs.GetInt("LevelCompleted")) {
								buttonArray [i].gameObject.transform.Find("Sprite").gameObject.SetActive(false);
								// Removing before adding keeps one handler per button when the
								// menu is enabled more than once.
								UIEventListener.Get(buttonArray [i]).onClick -= OnLevelSelect;
								UIEventListener.Get(buttonArray [i]).onClick += OnLevelSelect;
						}
				}
		}
		void OnLevelSelect (GameObject obj)
		{
		// Only names level1 to level6 have a case; a click on any other button name does nothing.
		switch (obj.gameObject.name) {
				case "level1":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level1 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 1);
				Application.LoadLevel ("GamePlayScene");
						break;

				case "level2":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level2 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 2);
				Application.LoadLevel ("GamePlayScene");
						break;

				case "level3":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level3 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 3);
				
				Application.LoadLevel ("GamePlayScene");
						break;

				case "level4":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level4 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 4);
				
				Application.LoadLevel ("GamePlayScene");
						break;

				case "level5":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level5 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 5);
				
				Application.LoadLevel ("GamePlayScene");
		
					break;

				case "level6":
				GameObject.Find("code").GetComponent<AudioSource>().PlayOneShot(btnSound);
				Debug.Log("Level6 one");
				PlayerPrefs.SetInt ("CurrentSelectedLevel", 6);
				
				Application.LoadLevel ("GamePlayScene");
				
				break;
				}
		}
	}
