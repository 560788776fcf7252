// The host's part of the scenes: what the editor would have saved for "main Menu" and "GamePlayScene", built in code, with no art.
using UnityEngine;

/// <summary>
/// Both builds run only inside Engine.Frame, after every object of the old scene has been killed.
/// </summary>
public static class Scenes {

	public static void Register () {
		Engine.Register ("main Menu", MainMenu);
		Engine.Register ("GamePlayScene", GamePlay);
	}

	static void MainMenu () {
		new GameObject ("code").AddComponent<AudioSource> ();
		var menu = new GameObject ("Menu").AddComponent<LevelSelection> ();
		menu.btnSound = new AudioClip { name = "button" };
		menu.buttonArray = new GameObject[9];
		// Buttons are named level1 to level9, each with a "Sprite" child whose active state the
		// tests read.
		for (int i = 0; i < 9; i++) {
			menu.buttonArray[i] = new GameObject ("level" + (i + 1));
			Child ("Sprite", menu.buttonArray[i]);
		}
	}

	static void GamePlay () {
		// AudioSource, LevelSpawn and NewBehviour share the one "Code" object, which the tests
		// look up to reach NewBehviour.
		var code = new GameObject ("Code");
		code.AddComponent<AudioSource> ();
		var spawn = code.AddComponent<LevelSpawn> ();
		var game = code.AddComponent<NewBehviour> ();
		game.btnSound = new AudioClip { name = "button" };
		game.pauseBtn = new GameObject ("PauseBtn");
		game.pausePanel = Panel ("pausePanel", null);
		game.Resume = Child ("resumeBtn", game.pausePanel);
		game.Replay = Child ("replay", game.pausePanel);
		game.Main = Child ("main", game.pausePanel);
		game.popPanel = Panel ("popPanel", null);
		game.pRestartBtn = Child ("replay", game.popPanel);
		game.pmainBnt = Child ("main", game.popPanel);
		// congrxPanel and soryPanel start inactive under an inactive popPanel, so Find sees either
		// only once both it and popPanel are active.
		game.congrxPanel = Panel ("congrxPanel", game.popPanel);
		game.fnext = Child ("next", game.congrxPanel);
		game.soryPanel = Panel ("soryPanel", game.popPanel);
		game.Timer = new GameObject ("Timer").AddComponent<UILabel> ();
		spawn.player = new GameObject ("Player");
		// The camera sits on a "Main Camera" child of the player and is also handed to the
		// controller's cam field.
		spawn.player.AddComponent<FPSInputControllerMobile> ().cam = Child ("Main Camera", spawn.player).AddComponent<Camera> ();
		spawn.player.AddComponent<HeernDiedCount> ();
		var gun = Child ("Gun", spawn.player);
		gun.tag = "Gun";
		gun.AddComponent<Gun> ();
		new GameObject ("Interstitial Ad").AddComponent<AndroidAdMobBannerInterstitial> ();
		var sprite = new GameObject ("New Sprite");
		var pauseImage = sprite.AddComponent<GUITexture> ();
		// HitTest counts x and y from 10 up to but not including 90, so a tap at 50 50 lands
		// inside and one at 200 200 does not.
		pauseImage.pixelInset = new Rect (10, 10, 80, 80);
		sprite.AddComponent<HandlePauseEvent> ().myimg = pauseImage;
		new GameObject ("Cube").transform.position = new Vector3 (100, 14, 0);
		new GameObject ("Cube1").transform.position = new Vector3 (-100, 14, 0);
		spawn.playerPosition = new GameObject ("PlayerPosition").transform;
		spawn.playerPosition.position = new Vector3 (-650, 14, 80);
		// As many deer as the level's target where a kill brings no new deer (levels 4 and 5 do).
		int[] deer = { 2, 3, 5, 2, 2, 10 };
		// Index 0 to 5 holds Level1 to Level6.
		spawn.levelArray = new GameObject[6];
		for (int level = 0; level < 6; level++)
			spawn.levelArray[level] = Level (level + 1, deer[level]);
	}

	static GameObject Level (int number, int deer) {
		var level = new GameObject ("Level" + number);
		// Deer i stands at x = i * 10; odd numbers get DeerAI and even ones Deer_AI, so Level3's
		// five deer are three DeerAI and two Deer_AI.
		for (int i = 1; i <= deer; i++) {
			var d = Child ("Deer" + i, level);
			d.transform.position = new Vector3 (i * 10, 14, 0);
			d.AddComponent<Animation> ();
			d.AddComponent<NavMeshAgent> ();
			d.AddComponent<deerAnimation> ();
			if (i % 2 == 1)
				d.AddComponent<DeerAI> ();
			else
				d.AddComponent<Deer_AI> ();
		}
		// Prefab takes the level and its deer out of Engine.objects, so Find and the frame loop
		// ignore them until a copy is instantiated.
		Engine.Prefab (level);
		return level;
	}

	static GameObject Panel (string name, GameObject parent) {
		var panel = Child (name, parent);
		panel.SetActive (false);
		return panel;
	}

	static GameObject Child (string name, GameObject parent) {
		var child = new GameObject (name);
		if (parent != null)
			child.transform.parent = parent.transform;
		return child;
	}
}
