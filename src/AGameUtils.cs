/*
 * Opens the game's external links through Application.OpenURL, reading each public static address
 * at the moment of the call.
 */
using UnityEngine;

public class AGameUtils {

	// The addresses are settings; these are neutral placeholders.
	public static string MORE_APPS_URL = "https://example.com/more-apps";
	public static string RATE_US_URL = "https://example.com/rate-us";
	public static string FEEDBACK_MAIL = "feedback@example.com";

	public static void moreAppsLink () {
		Application.OpenURL (MORE_APPS_URL);
	}

	public static void rateUsLink () {
		Application.OpenURL (RATE_US_URL);
	}

	public static void SendFeedbackMail () {
		// Puts mailto: before the address and adds a fixed subject query after it.
		Application.OpenURL ("mailto:" + FEEDBACK_MAIL + "?subject=Feedback");
	}
}
