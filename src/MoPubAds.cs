using UnityEngine;

/// <summary>
/// The game's ads over the MoPub SDK. Once the remove-ads flag is 1 nothing is created or shown.
/// </summary>
public class MoPubAds {

	// Ad unit ids are settings; these are neutral placeholders.
	public static string _bannerAdUnitId = "banner-ad-unit";
	public static string _interstitialOnStartId = "interstitial-on-start-ad-unit";
	public static string _interstitialOnGpEndId = "interstitial-on-gameplay-end-ad-unit";

	public static void init () {
		MoPubAndroid.InitializeSdk (_bannerAdUnitId);
	}

	public static void initBanner (string adUnitId, MoPubBase.AdPosition position) {
		if (!adsRemoved ()) {
			MoPubAndroid.CreateBanner (adUnitId, position);
		}
	}

	public static void showBanner (string adUnitId) {
		if (!adsRemoved ()) {
			MoPubAndroid.ShowBanner (adUnitId, true);
		}
	}

	public static void destroyBanner () {
		MoPubAndroid.DestroyBanner (_bannerAdUnitId);
	}

	public static void loadAd (string adUnitId) {
		if (!adsRemoved ()) {
			MoPubAndroid.RequestInterstitialAd (adUnitId);
		}
	}

	public static void showAd (string adUnitId) {
		if (!adsRemoved ()) {
			MoPubAndroid.ShowInterstitialAd (adUnitId);
		}
	}

	static bool adsRemoved () {
		return PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) == 1;
	}
}
