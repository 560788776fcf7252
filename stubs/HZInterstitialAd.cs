// Stand-in for the Heyzap SDK's interstitial: shows no ad, prints that one was asked for.
using UnityEngine;

namespace Heyzap;

public class HZInterstitialAd {

	public static void Show () {
		Debug.Log ("Heyzap interstitial asked for");
	}
}
