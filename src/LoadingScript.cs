/*
 * Starts the Heyzap ads SDK, prefetches video and interstitial ads, forces menu mode through the
 * Menu key, then loads the Level scene.
 */
using UnityEngine;
using com.heyzap.sdk.ads;
public class LoadingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch("default");
		HZInterstitialAd.fetch("default");
		PlayerPrefs.SetInt("Menu",0);
		Application.LoadLevel("Level");
	}
	void Update () {
	
	}
}
