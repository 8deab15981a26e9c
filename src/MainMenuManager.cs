/*
 * Runs the main menu scene: it starts the game manager, handles ad banners and interstitials, and
 * reacts to menu buttons and a store purchase. Awake starts the game manager, creates the top
 * banner and preloads the start interstitial, and Start then shows the banner. Escape shows that
 * interstitial together with the exit dialog. Each button plays the AudioSource on this object
 * before it acts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour {

	public GameObject exitDlg;

	private void Awake()
	{

		GameManager.instance.Start ();

		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubBase.AdPosition.TopCenter);
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
	}

	
	void OnApplicationQuit () 
	{
		
		Debug.Log( "   *****   Unity3D :     OnApplicationQuit()    called" );

      
	}

	void OnApplicationPause(bool pauseStatus)
	{
	}

	void OnEnable () {
	}

	// Use this for initialization
	void Start () {
		MoPubAds.showBanner (MoPubAds._bannerAdUnitId);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			MoPubAds.showAd (MoPubAds._interstitialOnStartId);
			exitDlg.SetActive (true);
		}
	}

	public void PlayButtonAction () {
		GetComponent<AudioSource>().Play ();
		Application.LoadLevel (1);
	}

	public void moreAppAction() {
		GetComponent<AudioSource>().Play ();
		AGameUtils.moreAppsLink();
	}
	
	public void feedBackAction() {
		GetComponent<AudioSource>().Play ();
		AGameUtils.SendFeedbackMail ();
	}
	
	public void RemoveAdsAction() {
		// GetInt returns 0 when the key is missing, so a purchase can start until the flag has
		// been stored as 1.
		if (PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) == 0) {
			GetComponent<AudioSource> ().Play ();
			Debug.Log ("Remove Ads called");
			// This object is passed along with the product id, matching the listener method
			// further down.
			Store.Purchase (GameConstants.remove_Ads_Product_Id, gameObject);
		}
	}
	
	public void restoreAction() {
		GetComponent<AudioSource>().Play ();
		Store.Restore (gameObject);
	}

	/// <summary>
	/// Records the ad removal and saves it straight away, then removes the banner.
	/// </summary>
	void StoreSuccessfullEventListener (string sku_Id) {
		Debug.Log ("StoreSuccessfullEventListener" + PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag));
		PlayerPrefs.SetInt (GameConstants.remove_Ads_Preference_Tag, 1);
		PlayerPrefs.Save ();
		MoPubAds.destroyBanner ();
	}

}
