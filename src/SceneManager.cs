/*
 * Switches between the main menu, level selection and gameplay by activating one of three root
 * objects and deactivating the other two, and reloads the current scene on reset. Start subscribes
 * to the static events of PauseDialouge and GameOverDialouge, and OnDestroy removes the same
 * handlers so the static events hold no reference to a destroyed instance.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
	public GameObject MainMenu;
	public GameObject LevelSelection;
	public GameObject GamePlay;
	public Object GamePlayObject;
	public Environment env;
	
	// Use this for initialization
	void Start () {
		PauseDialouge.resetGameEvent+= resetGameScene;
		PauseDialouge.MainMenuEvent += LoadMainMenu;

		GameOverDialouge.resetGameEvent+=resetGameScene;
		// The game-over dialog's main-menu event leads to level selection, while the pause
		// dialog's leads to the main menu.
		GameOverDialouge.MainMenuEvent += LoadLevelSelection;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDestroy () {
		PauseDialouge.resetGameEvent-= resetGameScene;
		PauseDialouge.MainMenuEvent -= LoadMainMenu;

		GameOverDialouge.resetGameEvent-=resetGameScene;
		GameOverDialouge.MainMenuEvent -= LoadLevelSelection;
	}

	public void resetGameScene()
	{
		// Reloads by the index of the scene that is currently loaded.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void LoadMainMenu()
	{
		MainMenu.SetActive(true);
		LevelSelection.SetActive(false);
		GamePlay.SetActive(false);
	}

	public void LoadLevelSelection()
	{
		MainMenu.SetActive(false);
		LevelSelection.SetActive(true);
		GamePlay.SetActive(false);
	}

	public void LoadGamePlay()
	{
		MainMenu.SetActive(false);
		LevelSelection.SetActive(false);
		GamePlay.SetActive(true);
	}

}
