using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a clean engine and the game's own static state as a fresh start has it.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		GameManager.instance = new GameManager();
		GameConstants.levelUnlockedNo = 1;
		busanimation.check = false;
		AppPaused.IsShown = false;
		Environment.CurrentEnvironment = Environment.EnvironmentStates.day;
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

	protected static LevelManager makeLevelManager()
	{
		LevelManager manager = make<LevelManager>();
		manager.levelCompleteDialouge = hidden("levelComplete");
		manager.gameOverDialouge = hidden("gameOver");
		return manager;
	}

	protected static SelectLevel makeSelectLevel(int levels)
	{
		SelectLevel select = make<SelectLevel>();
		select.images1 = Enumerable.Range(1, levels).Select(i => new Sprite { name = "level " + i }).ToArray();
		select.images2 = Enumerable.Range(1, levels).Select(i => new Sprite { name = "number " + i }).ToArray();
		select.mainImage = make<Image>("main");
		select.lockImage = make<Image>("lock");
		select.levelNumber = make<Image>("number");
		select.lockDialouge = hidden("lockDialog");
		select.loading = hidden("loading");
		select.asCLick = select.gameObject.AddComponent<AudioSource>();
		return select;
	}

	protected static Vehicle makeVehicle(string name)
	{
		Vehicle vehicle = make<Vehicle>(name);
		vehicle.controls = new GameObject(name + " controls");
		vehicle.vehicle = child(vehicle.gameObject, name + " body");
		vehicle.vehicle.AddComponent<Rigidbody>();
		vehicle.vehicle.AddComponent<VehicleControl>();
		vehicle.vehicle.AddComponent<DriveScript>();
		vehicle.camView = new[] { child(vehicle.vehicle, name + " view").transform };
		return vehicle;
	}

	protected static VehicleManager makeVehicles(int count)
	{
		VehicleManager manager = make<VehicleManager>();
		manager.vehicleList = Enumerable.Range(0, count).Select(i => makeVehicle("vehicle " + i)).ToArray();
		return manager;
	}
}
