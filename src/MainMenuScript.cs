/*
 * Drives the main menu through DialogButton touch events instead of UI callbacks. Awake wires each
 * button to its handler. Start hides the remove-ads button once ads have been removed. The
 * handlers play the click sound and then load the scene at index 1, open feedback mail or the
 * more-apps link, or start a purchase or restore. StoreSuccessfullEventListener saves the
 * remove-ads flag, destroys the banner and hides that button.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	public DialogButton playButton;
	public DialogButton feedback;
	public DialogButton moreApps;
	public DialogButton removeAds;
	public DialogButton restore;
	public AudioSource clicksound;
	public ExitDialouge exitDialouge;
	

	void Awake () {
		registerEvents ();
	}

	// Use this for initialization
	void Start () {
		// This value is stored again on every visit to the menu.
		PlayerPrefs.SetString ("endAd", "cb");
		if (PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) == 1) {
			removeAds.gameObject.SetActive(false);
		}
	}

	void OnEnable () {
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame while the key is held, so Show is called repeatedly during
		// one press.
		if (Input.GetKey (KeyCode.Escape)) {
			exitDialouge.Show();
		}
	}

	void playButtonAction (GameObject gameObject) {
		Debug.Log ("Play Button Hit");
		clicksound.Play ();
		Application.LoadLevel (1);

	}

	void feedbackButtonAction (GameObject gameObject) {
		clicksound.Play ();
		AGameUtils.SendFeedbackMail ();
	}

	void moreappsButtonAction (GameObject gameObject) {
		clicksound.Play ();
		AGameUtils.moreAppsLink ();
	}

	/// <summary>
	/// The parameter named gameObject hides the component's own property, so this.gameObject is
	/// needed to pass the menu object rather than the sender.
	/// </summary>
	void removeadsButtonAction (GameObject gameObject) {
		clicksound.Play ();
		if (PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) == 0) {
			Debug.Log ("Remove Ads called");
			Store.Purchase (GameConstants.remove_Ads_Product_Id, this.gameObject);
		}
	}

	void restoreButtonAction (GameObject gameObject) {
		clicksound.Play ();
		Store.Restore (this.gameObject);
	}

	void OnDisable () {
	}

	void registerEvents () {
		Debug.Log ("registerEvents");
		playButton.TouchDown_Click_Event += playButtonAction;
		feedback.TouchDown_Click_Event += feedbackButtonAction;
		moreApps.TouchDown_Click_Event += moreappsButtonAction;
		removeAds.TouchDown_Click_Event += removeadsButtonAction;
		restore.TouchDown_Click_Event += restoreButtonAction;
	}

	/// <summary>
	/// Undoes registerEvents handler by handler, in the same order.
	/// </summary>
	void removeEvents () {
		Debug.Log ("removeEvents");
		playButton.TouchDown_Click_Event -= playButtonAction;
		feedback.TouchDown_Click_Event -= feedbackButtonAction;
		moreApps.TouchDown_Click_Event -= moreappsButtonAction;
		removeAds.TouchDown_Click_Event -= removeadsButtonAction;
		restore.TouchDown_Click_Event -= restoreButtonAction;
	}

	/// <summary>
	/// The parameter here is named sender, so gameObject refers to this menu object.
	/// </summary>
	public void restore_OnClickListener (GameObject sender) {
		Store.Restore (gameObject);
	}

	public void StoreSuccessfullEventListener (string sku_Id) {
		Debug.Log ("StoreSuccessfullEventListener" + PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag));
		PlayerPrefs.SetInt (GameConstants.remove_Ads_Preference_Tag, 1);
		PlayerPrefs.Save ();
		MoPubAds.destroyBanner ();
		removeAds.gameObject.SetActive(false);
	}

}
