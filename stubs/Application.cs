// Stand-in for Unity's Application: loads a scene registered with Engine at the end of the frame.
namespace UnityEngine;

public static class Application {

	public static void LoadLevel (string name) {
		Engine.load = name;
	}
}
