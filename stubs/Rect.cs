// Stand-in for Unity's Rect: a rectangle in screen pixels.
namespace UnityEngine;

public record struct Rect (float x, float y, float width, float height);
