// The start: plays the game on the engine stand-in. It does the engine's part only: it builds
// scenes 0 (main menu), 1 (level selection) and 3 (gameplay) from the game's own classes, with
// their fields set as the scenes hold them, and turns typed commands into frames and input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

/// <summary>
/// Drives the game from standard input, one command per line, against the objects of the scene
/// built last.
/// </summary>
static class Program
{
	const string help = "commands: frames N | tap OBJECT | call OBJECT METHOD [ARG] | key Escape | enter TRIGGER OBJECT | knob Y | show OBJECT | help";

	/// <summary>
	/// Maps names to objects for the commands. build empties it for each scene, and make replaces
	/// any earlier object that has the same name.
	/// </summary>
	static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	static string lastLog;
	/// <summary>
	/// lastLog is the line printed last, and repeats counts the identical lines that followed it
	/// without being printed.
	/// </summary>
	static int repeats;

	static void Main(string[] args)
	{
		// The first argument names the prefs file; with no argument it is game.prefs.
		Host.UsePrefs(args.Length > 0 ? args[0] : "game.prefs");
		Host.OnLog = log;
		// Host calls build with each scene index that Application.LoadLevel asks for, after it has
		// ended the old scene's objects.
		Host.SceneLoader = build;
		Console.WriteLine(help);
		Application.LoadLevel(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A failing command is reported and skipped, such as a bad number, an unknown name or
			// an exception from a game script. Anything it changed before failing stays changed.
			try
			{
				if (words.Length > 0)
				{
					run(words);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("ignored: " + line + " (" + e.Message + ")");
			}
			// Flushing after every command stops a repeat count from running into the next
			// command's output.
			flush();
		}
	}

	static void run(string[] w)
	{
		switch (w[0])
		{
			case "frames":
				// Each frame is 0.02 s of game time at time scale 1, so "frames 50" moves
				// Time.time on by one second.
				int n = int.Parse(w[1]);
				for (int i = 0; i < n; i++)
				{
					Host.Frame();
				}
				say("ran " + n + " frames");
				break;
			case "tap":
				// Sends OnMouseDown, OnMouseUp and OnMouseUpAsButton to the object's scripts in
				// that order, with no frame between them.
				Host.Tap(find(w[1]));
				say("tapped " + w[1]);
				break;
			case "call":
				// With no fourth word nothing is passed. An integer passes an int, the name of a
				// built object passes that GameObject, and any other word passes itself. "call
				// levelManager levelComplete level" hands LevelManager the level object. A type
				// the method can't take fails in the reflection call and lands in Main's catch.
				object arg = w.Length < 4 ? null : int.TryParse(w[3], out int number) ? number : objects.ContainsKey(w[3]) ? objects[w[3]] : (object)w[3];
				say("calling " + w[1] + "." + w[2]);
				if (arg == null)
				{
					find(w[1]).SendMessage(w[2]);
				}
				else
				{
					find(w[1]).SendMessage(w[2], arg);
				}
				break;
			case "key":
				// The name must match a KeyCode member exactly. Host.Frame clears the pressed and
				// released sets at its end, so the press counts only in the first frame and the
				// release only in the second.
				KeyCode key = Enum.Parse<KeyCode>(w[1]);
				Host.Press(key);
				Host.Frame();
				Host.Release(key);
				Host.Frame();
				say("pressed and released " + key);
				break;
			case "enter":
				Host.Enter(find(w[1]), find(w[2]));
				say(w[2] + " entered " + w[1]);
				break;
			case "knob":
				find("joystick").transform.localPosition = new Vector3(0, float.Parse(w[1]), 0);
				say("joystick knob at y " + w[1]);
				break;
			case "show":
				GameObject obj = find(w[1]);
				TextMesh text = obj.GetComponent<TextMesh>();
				// Reports activeInHierarchy, so an object under an inactive parent reads inactive
				// even when its own flag is on.
				say(w[1] + ": " + (obj.activeInHierarchy ? "active" : "inactive") + (text != null ? ", text \"" + text.text + "\"" : ""));
				break;
			case "help":
				say(help);
				break;
			default:
				throw new FormatException("unknown command");
		}
	}

	static void say(string line)
	{
		// Flushing first prints any pending repeat count before this reply.
		flush();
		Console.WriteLine(line);
	}

	// Prints the game's Debug.Log lines as they come, a line repeated frame after frame once.
	static void log(string line)
	{
		// Only consecutive equal lines collapse. If 50 frames log the same line, it prints once,
		// and flush later adds "(the same 49 more times)".
		if (line == lastLog)
		{
			repeats++;
			return;
		}
		flush();
		Console.WriteLine("  log: " + line);
		lastLog = line;
	}

	static void flush()
	{
		if (repeats > 0)
		{
			Console.WriteLine("  log: (the same " + repeats + " more times)");
		}
		repeats = 0;
		// Forgetting the last line makes the same line print again after a command instead of
		// being counted.
		lastLog = null;
	}

	internal static GameObject find(string name)
	{
		return objects.TryGetValue(name, out GameObject obj) ? obj : throw new KeyNotFoundException("no object named " + name);
	}

	static GameObject make(string name, bool active = true, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		// Parenting and activation come before any script is added. A script on an object built
		// inactive gets no Awake until that object is active in the hierarchy on or after the
		// first frame.
		obj.transform.parent = parent == null ? null : parent.transform;
		obj.SetActive(active);
		objects[name] = obj;
		return obj;
	}

	static T add<T>(string name, bool active = true) where T : Component, new()
	{
		return make(name, active).AddComponent<T>();
	}

	internal static void build(int scene)
	{
		// Only the name map is cleared here, because the host has already ended the old scene's
		// objects.
		objects.Clear();
		add<UIButtonHelper>("buttons");
		if (scene == 0)
		{
			MainMenuManager menu = add<MainMenuManager>("menu");
			menu.gameObject.AddComponent<AudioSource>();
			menu.exitDlg = add<ExitDialouge>("exitDialog", false).gameObject;
		}
		else if (scene == 1)
		{
			SelectLevel select = add<SelectLevel>("levelSelection");
			select.asCLick = select.gameObject.AddComponent<AudioSource>();
			// Blank placeholder sprites for five levels.
			select.images1 = Enumerable.Range(1, 5).Select(i => new Sprite { name = "level " + i }).ToArray();
			select.images2 = Enumerable.Range(1, 5).Select(i => new Sprite { name = "number " + i }).ToArray();
			select.mainImage = add<Image>("levelImage");
			select.levelNumber = add<Image>("levelNumber");
			select.lockImage = add<Image>("lock");
			select.lockDialouge = make("lockDialog", false);
			select.loading = make("loading", false);
		}
		else if (scene == 3)
		{
			buildGamePlay();
		}
		Console.WriteLine("built scene " + scene + ": " + string.Join(", ", objects.Keys));
	}

	static void buildGamePlay()
	{
		LevelManager manager = add<LevelManager>("levelManager");
		manager.levelCompleteDialouge = make("levelComplete", false);
		manager.gameOverDialouge = make("gameOver", false);
		LevelTime timer = add<LevelTime>("timer");
		timer.gameObject.AddComponent<TextMesh>();
		timer.levelManager = manager;

		// pick1 starts active and pick2 inactive. first.next points pick1 at pick2, and only pick2
		// is marked as the last objective.
		PickPointObjective first = pickPoint("pick1", true, "Now drop the box!"), second = pickPoint("pick2", false, "Level complete!");
		first.next = second.gameObject;
		second.isLastObjective = true;
		LinkedLevels level = add<LinkedLevels>("level");
		level.levelManager = manager;
		level.objectives = new[] { first.gameObject, second.gameObject };
		GameObject box = make("box");
		box.tag = "box";
		box.AddComponent<BoxCollider>();
		ObjectiveStrip strip = add<ObjectiveStrip>("strip");
		strip.gameObject.AddComponent<Animation>();
		strip.textMesh = strip.gameObject.AddComponent<TextMesh>();

		VehicleManager vehicles = add<VehicleManager>("vehicles");
		// vehicle1 to vehicle5 sit at indices 0 to 4, so a 1-based GameConstants.vehicleSelected
		// of 1 names vehicle1.
		vehicles.vehicleList = Enumerable.Range(1, 5).Select(vehicle).ToArray();
		VehicalCameraManager cameraManager = add<VehicalCameraManager>("cameraManager");
		cameraManager.vmgr = vehicles;
		cameraManager.camera = add<SmoothFollow>("camera").gameObject;

		LifterController lifter = add<LifterController>("lifter");
		lifter.lifter = make("fork", true, lifter.gameObject);
		lifter.maxY = 1.5f;
		LifterControlManager lifterControls = add<LifterControlManager>("lifterControls");
		lifterControls.js = add<JoyStick>("joystick");
		lifterControls.lc = lifter;

		GamePlayManager gamePlay = add<GamePlayManager>("gamePlayManager");
		gamePlay.vehicleManager = vehicles;
		PauseScipt pause = add<PauseScipt>("pauseButton");
		pause.gameObject.AddComponent<DialogButton>();
		pause.gamePlayManager = gamePlay;
		PauseDialouge dialog = add<PauseDialouge>("pauseDialog");
		pause.pauseDialouge = dialog.gameObject;
		dialog.pauseScript = pause;
		dialog.gpm = gamePlay;
		// The three buttons are children of pauseDialog, so deactivating the dialog also makes
		// them inactive in the hierarchy.
		dialog.resumeButton = make("resume", true, dialog.gameObject).AddComponent<DialogButton>();
		dialog.restart = make("restart", true, dialog.gameObject).AddComponent<DialogButton>();
		dialog.mainMenu = make("mainMenu", true, dialog.gameObject).AddComponent<DialogButton>();
		dialog.loading = make("loading", false);
	}

	static PickPointObjective pickPoint(string name, bool active, string objectiveText)
	{
		PickPointObjective pick = add<PickPointObjective>(name, active);
		pick.gameObject.AddComponent<BoxCollider>();
		pick.ObjectTag = "box";
		pick.ObjectiveText = objectiveText;
		pick.enable = new GameObject[0];
		pick.disable = new GameObject[0];
		return pick;
	}

	static Vehicle vehicle(int number)
	{
		Vehicle v = add<Vehicle>("vehicle" + number);
		v.controls = make("controls" + number);
		// Numbered names keep the five vehicles' parts apart in the name map. The camera view
		// hangs under the body, and the body hangs under the vehicle.
		v.vehicle = make("body" + number, true, v.gameObject);
		v.vehicle.AddComponent<Rigidbody>();
		v.vehicle.AddComponent<VehicleControl>();
		v.vehicle.AddComponent<DriveScript>();
		v.camView = new[] { make("camView" + number, true, v.vehicle).transform };
		return v;
	}
}
