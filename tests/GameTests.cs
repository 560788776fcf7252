/*
 * Runs the example host in the same process and checks the game through its commands, the captured
 * console log, PlayerPrefs and which objects are active. Engine, PlayerPrefs, Input and Time are
 * static, so tests run one at a time, and the constructor resets the saved ints and the time scale
 * before starting at the menu.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts a new game through the start (example/): its scenes, its commands and the stand-in's frames.
public class GameTests {

	/// <summary>
	/// Collects every Debug.Log and Console line written since this test's constructor.
	/// </summary>
	StringWriter log = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one; the menu load
	/// kills whatever objects the last test left.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Console.SetOut (log);
		Program.Start ();
	}

	/// <summary>
	/// The smallest Singletone subclass, used only by the singleton test.
	/// </summary>
	class Counter : Singletone<Counter> {
	}

	/// <summary>
	/// Skips the menu; of the three frames, the first swaps in the gameplay scene at its end and
	/// the second runs its Start methods.
	/// </summary>
	static void Play (int level) {
		PlayerPrefs.SetInt ("CurrentSelectedLevel", level);
		Application.LoadLevel ("GamePlayScene");
		Program.Do ("wait 0.3");
	}

	static NewBehviour Game () {
		return GameObject.Find ("Code").GetComponent<NewBehviour> ();
	}

	static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	/// <summary>
	/// Sets a zoomed state by hand so AssertEnded can see the level's end undo it.
	/// </summary>
	static Camera Zoomed () {
		GameObject.Find ("Gun").GetComponent<Gun> ().Zooming = true;
		var cam = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		cam.fieldOfView = 20;
		return cam;
	}

	/// <summary>
	/// An ended level has asked for the AdMob ad, reset the view to 60, disabled the controller,
	/// cleared the zoom and frozen the timer for two more seconds.
	/// </summary>
	void AssertEnded (Camera cam) {
		Assert.Contains ("AdMob interstitial asked for", log.ToString ());
		Assert.Equal (60, cam.fieldOfView);
		Assert.False (GameObject.Find ("Player").GetComponent<FPSInputControllerMobile> ().enabled);
		Assert.False (GameObject.Find ("Gun").GetComponent<Gun> ().Zooming);
		var timer = Game ().Timer.text;
		Program.Do ("wait 2");
		Assert.Equal (timer, Game ().Timer.text);
	}

	[Fact]
	public void NewGameOpensLevelOneOnlyAndItsClickLoadsIt () {
		Program.Do ("click level2");
		Assert.False (GameObject.Find ("level1").transform.Find ("Sprite").gameObject.activeInHierarchy);
		Assert.True (GameObject.Find ("level2").transform.Find ("Sprite").gameObject.activeInHierarchy);
		Assert.Null (GameObject.Find ("Code"));
		// The click's load happens at the end of the same frame, so "Code" exists as soon as Do
		// returns.
		Program.Do ("click level1");
		Assert.Contains ("code plays sound button", log.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentSelectedLevel"));
		Assert.NotNull (GameObject.Find ("Code"));
	}

	[Fact]
	public void SavedLevelCompletedStaysAndOpensItsLevels () {
		// With three levels saved as completed, level4 stays closed and leaves
		// CurrentSelectedLevel at its default 0, while level3 opens.
		PlayerPrefs.SetInt ("LevelCompleted", 3);
		Program.Do ("click level4");
		Assert.Equal (0, PlayerPrefs.GetInt ("CurrentSelectedLevel"));
		Program.Do ("click level3");
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentSelectedLevel"));
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelCompleted"));
	}

	/// <summary>
	/// Columns are the level, its countdown text after start, the kills needed, whether the player
	/// is placed at PlayerPosition, and a log line; one kill short stays unwon for two seconds, and
	/// the full count shows congrxPanel within 1.1.
	/// </summary>
	[Theory]
	[InlineData (1, "69", 2, false, "")]
	[InlineData (2, "79", 3, false, "Level2")]
	[InlineData (3, "84", 5, false, "Level3 is selected")]
	[InlineData (4, "99", 7, true, "Level4 is selected")]
	[InlineData (5, "109", 8, true, "Level5 is selected")]
	[InlineData (6, "129", 10, true, "Level6 is selected")]
	public void EachLevelSetsItsCountdownLevelPlayerAndTarget (int level, string timer, int target, bool moved, string logged) {
		// A stale kill count of 4 checks that starting a level sets Sragdied back to 0.
		PlayerPrefs.SetInt ("Sragdied", 4);
		Play (level);
		Assert.Equal (timer, Game ().Timer.text);
		Assert.True (Shown ("Level" + level));
		Assert.Equal (moved, GameObject.Find ("Player").transform.position == GameObject.Find ("PlayerPosition").transform.position);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sragdied"));
		Assert.Contains (logged, log.ToString ());
		PlayerPrefs.SetInt ("Sragdied", target - 1);
		Program.Do ("wait 2");
		Assert.False (Shown ("congrxPanel"));
		PlayerPrefs.SetInt ("Sragdied", target);
		Program.Do ("wait 1.1");
		Assert.True (Shown ("congrxPanel"));
	}

	[Fact]
	public void CountdownDropsEachSecondAndLosesAtZero () {
		Play (1);
		var cam = Zoomed ();
		Program.Do ("wait 1");
		Assert.Equal ("68", Game ().Timer.text);
		// With baseTime at 1 the countdown is expected to reach 0 within 2.5 seconds and end the
		// level as lost.
		Game ().baseTime = 1;
		Program.Do ("wait 2.5");
		Assert.Equal ("0", Game ().Timer.text);
		Assert.True (Shown ("soryPanel"));
		AssertEnded (cam);
	}

	[Fact]
	public void TapOnThePauseImageFreezesTheGameAndResumeGoesOn () {
		Play (1);
		Program.Do ("tap 200 200");
		Assert.False (Shown ("pausePanel"));
		Program.Do ("tap 50 50");
		Assert.True (Shown ("pausePanel"));
		Assert.Contains ("Heyzap interstitial asked for", log.ToString ());
		Assert.False (GameObject.Find ("New Sprite").GetComponent<GUITexture> ().enabled);
		Assert.False (GameObject.Find ("Player").GetComponent<FPSInputControllerMobile> ().enabled);
		// While paused the countdown stays at 69 for three seconds; after resume it drops one step
		// in 1.5.
		Program.Do ("wait 3");
		Assert.Equal ("69", Game ().Timer.text);
		Program.Do ("click resumeBtn");
		Assert.False (Shown ("pausePanel"));
		Assert.True (GameObject.Find ("New Sprite").GetComponent<GUITexture> ().enabled);
		Assert.True (GameObject.Find ("Player").GetComponent<FPSInputControllerMobile> ().enabled);
		Program.Do ("wait 1.5");
		Assert.Equal ("68", Game ().Timer.text);
	}

	[Fact]
	public void ReplayAfterPauseRunsTimeAgainAndMainLoadsTheMenu () {
		Play (1);
		Program.Do ("click PauseBtn");
		Assert.True (Shown ("pausePanel"));
		Program.Do ("click replay");
		Program.Do ("wait 1.5");
		Assert.Equal ("68", Game ().Timer.text);
		Program.Do ("click PauseBtn");
		Program.Do ("click main");
		Assert.True (Shown ("level1"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NextMovesToTheNextLevelAndOpensItOnceButLevelSixHasNone () {
		Play (1);
		// Two kills meet level 1's target; each next loads the following level and raises
		// LevelCompleted once, and level 6 shows no next button.
		PlayerPrefs.SetInt ("Sragdied", 2);
		Program.Do ("wait 1.1");
		Program.Do ("click next");
		Program.Do ("wait 0.2");
		Assert.True (Shown ("Level2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentSelectedLevel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelCompleted"));
		PlayerPrefs.SetInt ("Sragdied", 3);
		Program.Do ("wait 1.1");
		Program.Do ("click next");
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelCompleted"));
		Play (6);
		PlayerPrefs.SetInt ("Sragdied", 10);
		Program.Do ("wait 1.1");
		Assert.True (Shown ("congrxPanel"));
		Assert.False (Shown ("next"));
	}

	[Fact]
	public void DeerRunToTheirCubeAndAreReplacedAfterFifteenSeconds () {
		Play (1);
		Assert.Contains ("Deer1 heads for " + GameObject.Find ("Cube").transform.position, log.ToString ());
		Assert.Contains ("Deer2 heads for " + GameObject.Find ("Cube1").transform.position, log.ToString ());
		Assert.Contains ("plays run_", log.ToString ());
		// After fifteen seconds both deer are expected at fixed new spots, Deer1 also turned 180
		// degrees about y.
		Program.Do ("wait 15");
		Assert.Equal (new Vector3 (-679.44f, 14, 89.39f), GameObject.Find ("Deer1").transform.position);
		Assert.Equal (Quaternion.Euler (0, 180, 0), GameObject.Find ("Deer1").transform.rotation);
		Assert.Equal (new Vector3 (-687.7f, 14, -262), GameObject.Find ("Deer2").transform.position);
	}

	[Fact]
	public void OnlyABulletKillsADeerAndOnlyLevelsFourAndFiveBringANewOne () {
		Play (1);
		// A hit from the Cube rather than a Bullet-tagged object must start no hit animation.
		GameObject.Find ("Deer1").SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.Find ("Cube") });
		Assert.DoesNotContain ("getHit_", log.ToString ());
		Program.Do ("wait 12");
		Program.Do ("shoot Deer1");
		Program.Do ("shoot Deer1");
		Assert.Contains ("Deer1 stops", log.ToString ());
		Assert.Contains ("plays getHit_", log.ToString ());
		Program.Do ("wait 1");
		Assert.Contains ("plays death_", log.ToString ());
		Program.Do ("wait 3");
		Assert.Equal (1, PlayerPrefs.GetInt ("Sragdied"));
		Assert.Null (GameObject.Find ("Deer1"));
		Play (5);
		Program.Do ("shoot Deer1");
		Program.Do ("wait 4");
		Assert.Equal (new Vector3 (-679.44f, 14, 89.39f), GameObject.Find ("Deer1").transform.position);
	}

	[Fact]
	public void KillsCountThroughRespawnsUpToTheWinOnLevelFour () {
		Play (4);
		// Level 4 needs seven kills; each shot finds a Deer1 again, so a new one must appear after
		// every kill while the count climbs by one.
		for (int kill = 1; kill < 7; kill++) {
			Program.Do ("shoot Deer1");
			Program.Do ("wait 4");
			Assert.Equal (kill, PlayerPrefs.GetInt ("Sragdied"));
		}
		Assert.False (Shown ("congrxPanel"));
		Program.Do ("shoot Deer1");
		Program.Do ("wait 5.1");
		Assert.True (Shown ("congrxPanel"));
	}

	[Fact]
	public void KillingTheTargetWinsAndLevelOneRaisesLevelCompleted () {
		PlayerPrefs.SetInt ("LevelCompleted", 1);
		Play (1);
		var cam = Zoomed ();
		Program.Do ("shoot Deer1");
		Program.Do ("shoot Deer2");
		Program.Do ("wait 4.5");
		// 4.5 seconds after both shots the kill count still reads 0 and no popup shows; a second
		// later the win and the raised LevelCompleted show.
		Assert.Equal (0, PlayerPrefs.GetInt ("Sragdied"));
		Assert.False (Shown ("popPanel"));
		Program.Do ("wait 1");
		Assert.True (Shown ("congrxPanel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelCompleted"));
		AssertEnded (cam);
	}

	[Fact]
	public void TextureLoaderDispatchesThePictureItReads () {
		var path = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName () + ".tga");
		// A minimal 3 by 2 picture, written to a random temp path and deleted once loaded; a
		// missing file leaves WWW's texture null, which prints "no texture".
		var tga = new byte[18 + 3 * 2 * 3];
		tga[2] = 2;
		tga[12] = 3;
		tga[14] = 2;
		tga[16] = 24;
		File.WriteAllBytes (path, tga);
		Program.Do ("texture " + new Uri (path));
		File.Delete (path);
		Assert.Contains ("texture 3x2", log.ToString ());
		Program.Do ("texture file:///no/such/picture.tga");
		Assert.Contains ("no texture", log.ToString ());
	}

	[Fact]
	public void SingletoneFindsOrCreatesItsInstanceAndSeesItDestroyed () {
		// Before any instance exists IsDestroyed is true; once the holder is destroyed and a frame
		// has passed, reading instance is expected to make a new object named Counter.
		Assert.True (Counter.IsDestroyed);
		var held = new GameObject ("Holder").AddComponent<Counter> ();
		Assert.Same (held, Counter.instance);
		UnityEngine.Object.Destroy (held.gameObject);
		Program.Do ("wait 0.1");
		Assert.True (Counter.IsDestroyed);
		Assert.Equal ("Counter", Counter.instance.gameObject.name);
		Assert.NotNull (GameObject.Find ("Counter"));
	}
}
