using UnityEngine;

public class AdsInit : MonoBehaviour {

	/// <summary>
	/// Static, so it survives scene reloads within one run but resets when the app restarts; the
	/// first Start in a run skips the interstitial.
	/// </summary>
	private static bool ShowAds = false;

	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		//Setup Android IDs
		AdsManager.SharedObject().AndroidBannerID = "YOUR_ANDROID_BANNER_ID";
		AdsManager.SharedObject().AndroidInterstitialID = "YOUR_ANDROID_INTERSTITIAL_ID";
		
		//Setup iOS IDs
		AdsManager.SharedObject().iOSBannerID = "YOUR_IOS_BANNER_ID";
		AdsManager.SharedObject().iOSInterstitialID = "YOUR_IOS_INTERSTITIAL_ID";
		
		//Setup Banner positon
		AdsManager.SharedObject().ShowBannerAtTop = true;
		
		//Initialize Plugin
		AdsManager.SharedObject().Initialize();
		
		//Play an Interstitial on every start after the first
		if(ShowAds)
			AdsManager.SharedObject().ShowInterstitialAd();
		
		//Show banner on program start
		AdsManager.SharedObject().ShowBanner();

		// Set after showing, so only later Starts in this run play the interstitial.
		ShowAds = true;
	}
}
