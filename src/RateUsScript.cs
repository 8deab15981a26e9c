using UnityEngine;

public class RateUsScript : MonoBehaviour {

	public GameObject gameover ;
	public DialogButton ilikeit;
	public DialogButton notNow;
	public DialogButton close;
	
	void Start () {
		ilikeit.TouchDown_Click_Event += rateUsAction ;
		notNow.TouchDown_Click_Event += notNowAction ;
		close.TouchDown_Click_Event += closeButttionAciton ;

	}
	
	void rateUsAction (GameObject obj) {
		// Saved right away, so the value persists even if the app is closed next.
		PlayerPrefs.SetString ("rateUs" , "rated") ;
		PlayerPrefs.Save () ;
		AGameUtils.rateUsLink ();
		gameover.SetActive (true) ;
		gameObject.SetActive (false) ;
	}

	void notNowAction (GameObject obj) {
		AGameUtils.SendFeedbackMail ();
		gameover.SetActive (true) ;
		gameObject.SetActive (false) ;
	}

	void closeButttionAciton (GameObject obj) {
		gameover.SetActive (true) ;
		gameObject.SetActive (false) ;
	}


}
