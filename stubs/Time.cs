// Stand-in for Unity's Time: the scale of game time, which a level load keeps.
namespace UnityEngine;

public static class Time {

	public static float timeScale = 1;
}
