// Stand-in for the ads plug-in's manager. It keeps the ids it is given, whether it is initialised,
// whether the banner shows (and where) and how many interstitials it showed, and prints each; it
// calls no network and shows no ad.
using System;

public class AdsManager {

	static AdsManager sharedObject;

	public string AndroidBannerID, AndroidInterstitialID, iOSBannerID, iOSInterstitialID;
	public bool ShowBannerAtTop;

	public bool isInitialized, isBannerShowing;
	public int interstitialsShown;

	public static AdsManager SharedObject () {
		if (sharedObject == null)
			sharedObject = new AdsManager();
		return sharedObject;
	}

	public void Initialize () {
		isInitialized = true;
		Console.WriteLine("ads: initialised");
	}

	public void ShowBanner () {
		isBannerShowing = true;
		Console.WriteLine("ads: banner shown at the " + (ShowBannerAtTop ? "top" : "bottom"));
	}

	public void HideBanner () {
		isBannerShowing = false;
		Console.WriteLine("ads: banner hidden");
	}

	public void ShowInterstitialAd () {
		interstitialsShown++;
		Console.WriteLine("ads: interstitial");
	}
}
