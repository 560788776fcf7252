using UnityEngine;

/// <summary>
/// The player's touch controller; disabled when a level ends or pauses.
/// </summary>
public class FPSInputControllerMobile : MonoBehaviour {

	public Camera cam;
	public float normalFieldOfView = 60;

	// Puts the player's view back to its normal, unzoomed field of view.
	public void ZoomControl () {
		cam.fieldOfView = normalFieldOfView;
	}
}
