// Stand-in for Unity's Quaternion: a rotation, kept as its Euler angles.
namespace UnityEngine;

public record struct Quaternion (Vector3 eulerAngles) {

	public static Quaternion Euler (float x, float y, float z) {
		return new Quaternion (new Vector3 (x, y, z));
	}
}
