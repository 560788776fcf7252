// Stand-in for Unity's Vector3: a point in the world or on the screen.
namespace UnityEngine;

public record struct Vector3 (float x, float y, float z);
