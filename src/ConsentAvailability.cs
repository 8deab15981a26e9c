/*
 * Drives a MoPub privacy button: Start shows it unless consent is recorded as given or denied, and
 * pressing it either loads and then shows the consent dialog or opens the policy URL.
 */
using UnityEngine;

public class ConsentAvailability : MonoBehaviour
{
	private MoPubBase.Consent.Status consentStatus;

	public string PrivacyPolicyURL;

	public GameObject PrivacyStatusBtn;

	private bool? _isGdprApplicable = false;

	public void PrivacyStatusChange()
	{
		UnityEngine.Debug.Log("To Load");
		if (this._isGdprApplicable == true)
		{
			MoPubAndroid.LoadConsentDialog();
			// ToShow runs two seconds after the load request instead of waiting for a load
			// callback.
			base.Invoke("ToShow", 2f);
		}
		else
		{
			UnityEngine.Application.OpenURL(this.PrivacyPolicyURL);
		}
	}

	public void ToShow()
	{
		UnityEngine.Debug.Log("To Show");
		MoPubAndroid.ShowConsentDialog();
	}

	private void Start()
	{
		this._isGdprApplicable = MoPubAndroid.IsGdprApplicable;
		if (this.consentStatus != MoPubBase.Consent.Status.Consented && this.consentStatus != MoPubBase.Consent.Status.Denied)
		{
			UnityEngine.Debug.Log("Not Consented");
			this.PrivacyStatusBtn.SetActive(true);
		}
	}
}
