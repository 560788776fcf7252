// Stand-in for Unity's GUITexture: an image at a pixel rectangle on the screen; nothing is drawn.
namespace UnityEngine;

public class GUITexture : Behaviour {

	public Rect pixelInset;

	public bool HitTest (Vector3 screenPosition) {
		Rect r = pixelInset;
		return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
	}
}
