using UnityEngine;

public class GameOverDialouge : MonoBehaviour {

	/// <summary>
	/// SceneManager subscribes to both.
	/// </summary>
	public static event System.Action resetGameEvent;
	public static event System.Action MainMenuEvent;
}
