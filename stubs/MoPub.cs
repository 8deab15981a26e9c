// Stand-in for the MoPub ads SDK (MoPubBase, MoPubAndroid). It shows nothing and reaches no
// network: it logs each call, keeps which banner shows and which interstitials were shown, and
// refuses every request made before the SDK is initialised.
using System.Collections.Generic;
using UnityEngine;

public class MoPubBase
{
	public enum AdPosition
	{
		TopCenter,
		BottomCenter
	}

	public static class Consent
	{
		public enum Status
		{
			Unknown,
			Denied,
			Consented
		}
	}
}

public class MoPubAndroid : MoPubBase
{
	// A setting: whether GDPR applies where the player is.
	public static bool? IsGdprApplicable = false;
	public static bool IsSdkInitialized;
	public static string BannerShown;
	public static readonly List<string> InterstitialsShown = new List<string>();
	public static bool ConsentDialogLoaded, ConsentDialogShown;
	private static string bannerCreated;

	public static void InitializeSdk(string adUnitId)
	{
		Debug.Log("MoPub: initialized with " + adUnitId);
		IsSdkInitialized = true;
	}

	public static void CreateBanner(string adUnitId, AdPosition position)
	{
		if (ready("CreateBanner " + adUnitId + " at " + position))
		{
			bannerCreated = adUnitId;
		}
	}

	public static void ShowBanner(string adUnitId, bool shouldShow)
	{
		if (ready("ShowBanner " + adUnitId + " " + shouldShow) && adUnitId == bannerCreated)
		{
			BannerShown = shouldShow ? adUnitId : null;
		}
	}

	public static void DestroyBanner(string adUnitId)
	{
		if (ready("DestroyBanner " + adUnitId) && adUnitId == bannerCreated)
		{
			bannerCreated = BannerShown = null;
		}
	}

	public static void RequestInterstitialAd(string adUnitId)
	{
		ready("RequestInterstitialAd " + adUnitId);
	}

	public static void ShowInterstitialAd(string adUnitId)
	{
		if (ready("ShowInterstitialAd " + adUnitId))
		{
			InterstitialsShown.Add(adUnitId);
		}
	}

	public static void LoadConsentDialog()
	{
		ConsentDialogLoaded |= ready("LoadConsentDialog");
	}

	public static void ShowConsentDialog()
	{
		ConsentDialogShown |= ready("ShowConsentDialog") && ConsentDialogLoaded;
	}

	private static bool ready(string call)
	{
		Debug.Log("MoPub: " + call + (IsSdkInitialized ? "" : " refused, the SDK is not initialized"));
		return IsSdkInitialized;
	}

	internal static void reset()
	{
		IsGdprApplicable = false;
		IsSdkInitialized = ConsentDialogLoaded = ConsentDialogShown = false;
		BannerShown = bannerCreated = null;
		InterstitialsShown.Clear();
	}
}
