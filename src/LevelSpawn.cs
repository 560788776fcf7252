/*
 * Sets up the gameplay scene for the level picked in the menu. Start clears the kill count and
 * time scale. Then, by "CurrentSelectedLevel", it sets the countdown start on the NewBehviour of
 * "Code" and places that level's prefab at the origin. Levels 4 to 6 also move the player to
 * playerPosition.
 */
using UnityEngine;

public class LevelSpawn : MonoBehaviour {

		public GameObject[] levelArray;
		public GameObject player;
		GameObject secondCam;
		public Transform playerPosition;
		// Use this for initialization
		void Start () {
		// A level starts with no kills and with game time running, also after a pause.
		PlayerPrefs.SetInt ("Sragdied", 0);
		Time.timeScale = 1;

		// Level n uses levelArray[n - 1]; a value outside 1 to 6, such as 0 when nothing was
		// saved, spawns nothing and leaves baseTime as it was.
		switch (PlayerPrefs.GetInt("CurrentSelectedLevel")) {
										case 1:
										// Countdown seconds are 70, 80, 85, 100, 110 and 130 for
										// levels 1 to 6.
										GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=70;
					
												Instantiate (levelArray[0], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
												break;
										case 2:
										Debug.Log(levelArray[1].gameObject.name);
										GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=80;
												Instantiate (levelArray[1], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
												break;

										case 3:
							Debug.Log("Level3 is selected");
							GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=85;
											Instantiate (levelArray[2], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
											break;

										case 4:
					
							Debug.Log("Level4 is selected");
							// Both position and rotation are copied, so the player starts facing
							// the way playerPosition faces.
							player.transform.position=playerPosition.transform.position;
						player.transform.rotation = playerPosition.transform.rotation;
						GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=100;
											Instantiate (levelArray[3], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
											break;

										case 5:
										
							
							
							Debug.Log("Level5 is selected");
							player.transform.position=playerPosition.transform.position;
							player.transform.rotation = playerPosition.transform.rotation;
							GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=110;
											Instantiate (levelArray[4], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
											break;

										case 6:
							Debug.Log("Level6 is selected");
							player.transform.position=playerPosition.transform.position;
							player.transform.rotation = playerPosition.transform.rotation;
							GameObject.Find("Code").GetComponent<NewBehviour>().baseTime=130;
											Instantiate (levelArray[5], new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
											break;
				}

		}
		
		// Update is called once per frame
		void Update () {
			
		}

	}
