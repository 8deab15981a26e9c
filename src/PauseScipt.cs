/*
 * Toggles the game between paused and running with one DialogButton, and keeps gamePaused as the
 * single record of the current state. Pausing tells GamePlayManager, shows the dialog and sets
 * Time.timeScale to 0; resuming reverses each step. Start always runs a full resume so the scene
 * begins unpaused with the dialog hidden.
 */
using UnityEngine;

public class PauseScipt : MonoBehaviour {

	public GameObject pauseDialouge;
	public GamePlayManager gamePlayManager;
	private bool gamePaused;
	// Use this for initialization
	void Start () {
		resumeGame ();
		gameObject.GetComponent<DialogButton> ().TouchDown_Click_Event += PauseButtonAction;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The public entry points check the flag, so a repeated call does not notify GamePlayManager
	/// twice.
	/// </summary>
	public void PauseGame () {
		if (!gamePaused) {
			pauseGame ();
		}
	}

	public void ResumeGame () {
		if (gamePaused) {
			resumeGame ();
		}
	}

	void PauseButtonAction (GameObject obj) {
		if (!gamePaused) {
			pauseGame ();
		} else {
			resumeGame ();
		}
	}

	void pauseGame () {
		gamePlayManager.PauseGame ();
		showPauseDialouge ();
		// Time.timeScale 0 stops scaled time, including the countdown in LevelTime.
		Time.timeScale = 0;
		gamePaused = true;
	}

	void resumeGame () {
		pauseDialouge.SetActive (false);
		Time.timeScale = 1;
		gamePaused = false;
		gamePlayManager.ResumeGame ();
	}

	void showPauseDialouge () {
		pauseDialouge.SetActive (true);
	}

	void OnDisable () {
	}
}
