/*
 * Shows removeads while enabled unless the showAds preference equals 1; disabling always hides it.
 */
using UnityEngine;

public class gameoverads : MonoBehaviour
{
	public GameObject removeads;

	private void OnDisable()
	{
		this.removeads.SetActive(false);
	}

	private void OnEnable()
	{
		if (UnityEngine.PlayerPrefs.GetInt("showAds") != 1)
		{
			this.removeads.SetActive(true);
		}
	}
}
