// The host: starts the game at "main Menu", hands on what a player does, one command a line, and prints a status line after each.
using System;
using UnityEngine;

public class Program {

	/// <summary>
	/// Runs until standard input ends, when ReadLine gives null, and prints every command's reply
	/// as one line.
	/// </summary>
	static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Do (line));
	}

	/// <summary>
	/// Register has to come first: LoadLevel only records the scene name, and this zero-second
	/// frame builds the menu at its end, so the menu's Start methods run in the next frame.
	/// </summary>
	public static void Start () {
		Scenes.Register ();
		Application.LoadLevel ("main Menu");
		Engine.Frame (0);
	}

	public static string Do (string line) {
		var words = line.Split (' ');
		// The name is everything after the first word, trimmed, so "click resumeBtn" gives
		// "resumeBtn"; only click and shoot need it to match an active object.
		var name = line.Substring (words[0].Length).Trim ();
		var target = GameObject.Find (name);
		if ((words[0] == "click" || words[0] == "shoot") && target == null)
			return "no active object named " + name;
		Action input = null;
		switch (words[0]) {
		case "click":
			input = () => target.SendMessage ("OnClick", null);
			break;
		case "shoot":
			input = () => {
				var bullet = new GameObject ("Bullet") { tag = "Bullet" };
				target.SendMessage ("OnCollisionEnter", new Collision { gameObject = bullet });
				// Destroy only queues the bullet, and it is taken out at the end of the frame that
				// runs this input.
				UnityEngine.Object.Destroy (bullet);
			};
			break;
		case "tap":
			// The touch is seen only by the frame below, since it is cleared right after that
			// frame.
			Input.touches = new[] { new Touch { position = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), 0), phase = TouchPhase.Began } };
			break;
		case "wait":
			// Steps of 0.1 s run while more than 0.05 is left, so "wait 0.3" runs three frames and
			// "wait 1.1" eleven; the margin absorbs float rounding.
			for (float t = float.Parse (words[1]); t > 0.05f; t -= 0.1f)
				Engine.Frame (0.1f);
			return Status ();
		case "texture":
			var loader = WWWTextureLoader.Create ();
			loader.addEventListener ("loaded", data => {
				var texture = data as Texture2D;
				Console.WriteLine (texture == null ? "no texture" : "texture " + texture.width + "x" + texture.height);
			});
			loader.LoadTexture (words[1]);
			break;
		default:
			return "unknown command: " + line;
		}
		// Click, shoot, tap and texture run in a zero-second frame, so game time does not move.
		Engine.Frame (0, input);
		Input.touches = new Touch[0];
		return Status ();
	}

	static string Status () {
		var timer = GameObject.Find ("Timer");
		return "timer " + (timer == null ? "-" : timer.GetComponent<UILabel> ().text) + " | shown:" + Shown ("pausePanel") + Shown ("congrxPanel") + Shown ("soryPanel")
			+ " | CurrentSelectedLevel " + PlayerPrefs.GetInt ("CurrentSelectedLevel") + ", LevelCompleted " + PlayerPrefs.GetInt ("LevelCompleted") + ", Sragdied " + PlayerPrefs.GetInt ("Sragdied");
	}

	static string Shown (string panel) {
		return GameObject.Find (panel) == null ? "" : " " + panel;
	}
}
