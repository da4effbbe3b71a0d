/*
 * Starts the Heyzap ad SDK when this object starts, then fetches and shows an interstitial ad.
 */
using UnityEngine;

public class adInterMenu : MonoBehaviour {
	
	void Start () {
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.fetch(string.Empty);
		HZInterstitialAd.show(string.Empty);
	}
	void Update () {
	
	}
}
