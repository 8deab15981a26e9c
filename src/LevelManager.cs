using UnityEngine;

/// <summary>
/// Ends the level once, complete or failed; later calls do nothing.
/// </summary>
public class LevelManager : MonoBehaviour {

	public GameObject levelCompleteDialouge;
	public GameObject gameOverDialouge;
	private bool levelEnded = false;

	public void levelComplete (GameObject sender) {
		if (levelEnded) {
			return;
		}
		levelEnded = true;
		Debug.Log ("LevelManager --> levelComplete level:" + GameManager.instance.LevelNumber);
		levelCompleteDialouge.SetActive (true);
		// Unlocks the next level; replaying an earlier level keeps what is unlocked.
		int next = GameManager.instance.LevelNumber + 1;
		if (next > PlayerPrefs.GetInt ("levelUnlockedNo", 1)) {
			GameConstants.levelUnlockedNo = next;
			PlayerPrefs.SetInt ("levelUnlockedNo", next);
			PlayerPrefs.Save ();
		}
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
	}

	public void levelFailed (GameObject sender) {
		if (levelEnded) {
			return;
		}
		levelEnded = true;
		Debug.Log ("LevelManager --> levelFailed level:" + GameManager.instance.LevelNumber);
		gameOverDialouge.SetActive (true);
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
	}
}
