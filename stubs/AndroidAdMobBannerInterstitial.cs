// Stand-in for the AdMob interstitial plug-in: shows no ad, prints that one was asked for.
using UnityEngine;

public class AndroidAdMobBannerInterstitial : MonoBehaviour {

	public void ShowBanner () {
		Debug.Log ("AdMob interstitial asked for");
	}
}
