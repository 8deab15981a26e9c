using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a clean engine and the game's own static state as a fresh start has it.
// Scenes are built by the start, as the game joins them.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Host.SceneLoader = Program.build;
		GameManager.instance = new GameManager();
		GameConstants.levelUnlockedNo = 1;
		busanimation.check = false;
		AppPaused.IsShown = false;
		Environment.CurrentEnvironment = Environment.EnvironmentStates.day;
	}

	// Loads scene 0 (the menu) first, so the ad SDK is set up as it is in the game, then the scene.
	protected static void scene(int index)
	{
		Application.LoadLevel(0);
		Host.Frame();
		Application.LoadLevel(index);
	}

	protected static T find<T>(string name)
	{
		return Program.find(name).GetComponent<T>();
	}

	protected static T make<T>(string name = null) where T : Component, new()
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	protected static GameObject hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	protected static GameObject child(GameObject parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}
}
