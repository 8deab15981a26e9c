using UnityEngine;

/// <summary>
/// The exit dialog. Its buttons use UIButtonHelper.Exit_Yes and Exit_No.
/// </summary>
public class ExitDialouge : MonoBehaviour {

	public void Show () {
		Debug.Log ("ExitDialouge --> Show ()");
		gameObject.SetActive (true);
	}
}
