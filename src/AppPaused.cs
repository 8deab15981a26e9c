/*
 * Tracks focus and pause state to draw a "Game paused" label, and reloads scene 1 on resume when
 * the static IsShown flag is set.
 */
using UnityEngine;

public class AppPaused : MonoBehaviour
{
	private bool isPaused;

	public static bool IsShown;

	private void OnApplicationFocus(bool hasFocus)
	{
		this.isPaused = !hasFocus;
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		this.isPaused = pauseStatus;
		if (!this.isPaused && AppPaused.IsShown)
		{
			UnityEngine.Application.LoadLevel(1);
		}
		UnityEngine.Debug.Log("Paused" + pauseStatus);
	}

	private void OnGUI()
	{
		if (this.isPaused)
		{
			GUI.Label(new Rect(100f, 100f, 50f, 30f), "Game paused");
		}
	}

	private void Start()
	{
		// A missing key reads as 0, so only the first run clears IsShown and stores 1.
		if (UnityEngine.PlayerPrefs.GetInt("FirstTime") != 1)
		{
			AppPaused.IsShown = false;
			UnityEngine.PlayerPrefs.SetInt("FirstTime", 1);
		}
	}
}
