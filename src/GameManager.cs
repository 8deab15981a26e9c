using UnityEngine;

/// <summary>
/// Game-wide state kept across scenes. Start sets up the ad SDK, once.
/// </summary>
public class GameManager {

	public static GameManager instance = new GameManager();
	public int LevelNumber;
	private bool started = false;

	public void Start () {
		if (started) {
			return;
		}
		started = true;
		Debug.Log ("GameManager --> Start ()");
		MoPubAds.init ();
	}
}
