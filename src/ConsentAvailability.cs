using UnityEngine;

public class ConsentAvailability : MonoBehaviour
{
	private MoPubBase.Consent.Status cc;

	public string PrivacyPolicyURL;

	public GameObject PrivacyStatusBtn;

	private bool? _isGdprApplicable = new bool?(false);

	public ConsentAvailability()
	{
	}

	public void PrivacyStatusChange()
	{
		UnityEngine.Debug.Log("To Load");
		bool? nullable = this._isGdprApplicable;
		if (nullable.HasValue ? this._isGdprApplicable.Value : false)
		{
			MoPubAndroid.LoadConsentDialog();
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
		if (this.cc != MoPubBase.Consent.Status.Consented && this.cc != MoPubBase.Consent.Status.Denied)
		{
			UnityEngine.Debug.Log("Not Consented");
			this.PrivacyStatusBtn.SetActive(true);
		}
	}
}
