/*
 * Handles the pause menu's resume, restart and main menu buttons. Resume goes back through
 * PauseScipt. Restart and main menu first show the end-of-game interstitial and then load scene 3
 * or scene 1.
 */
using UnityEngine;

public class PauseDialouge : MonoBehaviour {

	public PauseScipt pauseScript;
	public DialogButton resumeButton;
	public DialogButton restart;
	public DialogButton mainMenu;
	public GamePlayManager gpm;
	public GameObject loading;
	public static event System.Action resetGameEvent;
	public static event System.Action MainMenuEvent; 
	// Use this for initialization
	void Start () {
		resumeButton.TouchDown_Click_Event += resumeButtonAction;
		restart.TouchDown_Click_Event += restartButtonAction;
		mainMenu.TouchDown_Click_Event += mainmeuButtonAction;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void resumeButtonAction (GameObject obj) {
		pauseScript.ResumeGame();
	}

	void restartButtonAction (GameObject obj) {
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		loading.SetActive (true);
		// The game is paused through GamePlayManager while the loading object is shown and scene 3
		// loads.
		gpm.PauseGame ();
		Application.LoadLevel (3);

	}

	void mainmeuButtonAction (GameObject obj) {
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		// ResumeGame sets Time.timeScale back to 1 before the menu scene loads. timeScale is
		// global and is not reset by a scene load.
		pauseScript.ResumeGame();
		Application.LoadLevel (1);
	}

	void OnDisable () {
	}
}
