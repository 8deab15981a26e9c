using UnityEngine;
using Xunit;

// Pause, vehicles, camera turns, forklift, crane, hinge, arrow and placement,
// lights, bus and drift sound.
public class GameplayTests : GameTest
{
	/// <summary>
	/// Rounds both to three decimals, so a turned vector's component that is 1 less a rounding
	/// error from the quaternion math still matches 1.
	/// </summary>
	private static void near(float expected, float actual)
	{
		Assert.Equal(expected, actual, 3);
	}

	// Gameplay for level 1, paused with its pause button.
	private static PauseDialouge pausedGame()
	{
		GameManager.instance.LevelNumber = 1;
		scene(3);
		Host.Frame();
		Host.Tap(Program.find("pauseButton"));
		Host.Frame();
		return find<PauseDialouge>("pauseDialog");
	}

	[Fact]
	public void PauseStopsTimeAndTheVehicleAndResumeRestoresBoth()
	{
		// Paused means timeScale 0 and the current vehicle's controls and DriveScript off; resume
		// must turn all of them back on, with no frame between the tap and the check.
		PauseDialouge dialog = pausedGame();
		Vehicle vehicle = dialog.gpm.vehicleManager.getCurrentVehicle();
		Assert.True(dialog.gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.False(vehicle.controls.activeSelf);
		Assert.False(vehicle.vehicle.GetComponent<DriveScript>().enabled);

		Host.Tap(dialog.resumeButton.gameObject);
		Assert.False(dialog.gameObject.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(vehicle.controls.activeSelf);
		Assert.True(vehicle.vehicle.GetComponent<DriveScript>().enabled);

		// Two taps on the pause object take timeScale from 1 to 0 and back to 1, leaving the
		// dialog hidden.
		Host.Tap(dialog.pauseScript.gameObject);
		Host.Tap(dialog.pauseScript.gameObject);
		Assert.Equal(1, Time.timeScale);
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void PauseRestartAndMainMenuShowTheAdAndLoad()
	{
		PauseDialouge dialog = pausedGame();
		// Restart must show the loading object, reload scene 3 and show one interstitial. The
		// second pausedGame does not clear that list, so after the main-menu tap, which must also
		// restore timeScale 1, it holds 2.
		Host.Tap(dialog.restart.gameObject);
		Assert.True(dialog.loading.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Single(MoPubAndroid.InterstitialsShown);

		dialog = pausedGame();
		Host.Tap(dialog.mainMenu.gameObject);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, MoPubAndroid.InterstitialsShown.Count);
	}

	[Fact]
	public void TheLevelPicksItsVehicleAndTheCameraFollowsIt()
	{
		GameManager.instance.LevelNumber = 3;
		scene(3);
		VehicleManager vehicles = find<VehicleManager>("vehicles");
		SmoothFollow camera = find<SmoothFollow>("camera");
		// The switcher starts inactive, so the first frame leaves level 3's pick, the fifth
		// vehicle, in place; once active it asks for entry 1, which is recorded in vehicleSelected
		// as 2.
		vehicleSwitcher switcher = hidden("switcher").AddComponent<vehicleSwitcher>();
		switcher.vehicleToSwitch = 1;
		switcher.vmgr = vehicles;
		Host.Frame();
		Vehicle fifth = vehicles.vehicleList[4], first = vehicles.vehicleList[0];
		Assert.Same(fifth, vehicles.currentVehicle);
		Assert.True(fifth.controls.activeSelf);
		Assert.False(fifth.vehicle.GetComponent<Rigidbody>().isKinematic);
		Assert.False(first.controls.activeSelf);
		Assert.True(first.vehicle.GetComponent<Rigidbody>().isKinematic);
		Assert.False(first.vehicle.GetComponent<DriveScript>().enabled);
		Assert.Same(fifth.camView[0], camera.target);

		switcher.gameObject.SetActive(true);
		Host.Frame();
		Assert.Same(vehicles.vehicleList[1], vehicles.getCurrentVehicle());
		Assert.Equal(2, GameConstants.vehicleSelected);
		Assert.Same(vehicles.vehicleList[1].camView[0], camera.target);
	}

	[Fact]
	public void GroundUnderTheVehicleTurnsTheCameraTargetOnceAndBack()
	{
		RotateCameraTarget turner = make<RotateCameraTarget>();
		turner.cameraTarget = new GameObject("target").transform;
		turner.rotateAngle = 90;
		turner.tags = new[] { "bridge" };
		turner.names = new string[0];
		// The box spans y -1.5 to -0.5 and x, z -5 to 5, so a ray from the turner at the origin
		// along -y enters it at 0.5.
		GameObject ground = new GameObject("ground") { tag = "bridge" };
		ground.transform.position = new Vector3(0, -1, 0);
		ground.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
		Host.Frame();
		Host.Frame();
		// A 90-degree turn about y maps forward (0,0,1) to (1,0,0). After two frames on the bridge
		// x is 1, not the (0,0,-1) of 180 degrees, so the turn happens once; a tag outside tags
		// must then turn it back to +z.
		near(1, turner.cameraTarget.forward.x);
		ground.tag = "road";
		Host.Frame();
		near(1, turner.cameraTarget.forward.z);
	}

	[Fact]
	public void AVehicleInTheZoneTurnsItsViewAndShowsThroughBuildings()
	{
		RotateCameraTargetOfVehicle zone = make<RotateCameraTargetOfVehicle>();
		zone.gameObject.AddComponent<BoxCollider>();
		zone.normalShader = new Shader();
		zone.trasparent = new Shader();
		zone.buildingMat = new Material { shader = zone.normalShader };
		scene(3);
		Vehicle bus = find<Vehicle>("vehicle1");
		bus.vehicle.tag = "vehicle";
		Collider body = bus.vehicle.AddComponent<BoxCollider>();
		Host.Frame();
		Host.Enter(zone.gameObject, bus.vehicle);
		near(1, bus.camView[0].forward.x);
		Assert.Same(zone.trasparent, zone.buildingMat.shader);
		// The exit is sent straight as an OnTriggerExit message with the bus's collider, and must
		// undo both the view turn and the shader swap.
		zone.gameObject.SendMessage("OnTriggerExit", body);
		near(1, bus.camView[0].forward.z);
		Assert.Same(zone.normalShader, zone.buildingMat.shader);
	}

	[Fact]
	public void MovingBackTurnsTheTargetAndRayCastTestFacesItsTarget()
	{
		GameObject target = new GameObject("target");
		target.AddComponent<ReveseMovementCheck>();
		target.AddComponent<ReveseTarget>().target = target.transform;
		RayCastTest facing = make<RayCastTest>();
		facing.cameraTarget = target.transform;
		// From (-5,0,0) the target at the origin lies along +x, a yaw of atan2(1,0) = 90 degrees,
		// so facing it gives forward (1,0,0).
		facing.transform.position = new Vector3(-5, 0, 0);
		Host.Frame();
		near(1, facing.transform.forward.x);
		target.transform.position = new Vector3(0, 0, -1);
		Host.Frame(1.5f);
		Host.Frame();
		Assert.True(target.GetComponent<ReveseMovementCheck>().ReverseMovment);
		near(-1, target.transform.forward.z);
		Host.Frame();
		near(-1, target.transform.forward.z);
	}

	[Fact]
	public void TheJoystickRaisesAndLowersTheForkWithinItsBounds()
	{
		GameManager.instance.LevelNumber = 1;
		scene(3);
		Host.Frame();
		Transform knob = Program.find("joystick").transform, fork = Program.find("fork").transform;
		// A knob at local y 1 is full up; after 15 one-unit frames the fork must sit within 1.49
		// to 1.66, a stop rather than a steady climb, and must then hold there while the knob is
		// centred.
		knob.localPosition = new Vector3(0, 1, 0);
		for (int i = 0; i < 15; i++)
		{
			Host.Frame(1);
		}
		Assert.InRange(fork.localPosition.y, 1.49f, 1.66f);
		float top = fork.localPosition.y;
		knob.localPosition = Vector3.zero;
		Host.Frame(1);
		Host.Frame(1);
		near(top, fork.localPosition.y);
		knob.localPosition = new Vector3(0, -1, 0);
		for (int i = 0; i < 15; i++)
		{
			Host.Frame(1);
		}
		Assert.InRange(fork.localPosition.y, -0.16f, 0);
	}

	[Fact]
	public void TheMagnetHoldsAContainerUntilStopped()
	{
		AttacheContaner magnet = make<AttacheContaner>("magnet");
		magnet.gameObject.AddComponent<BoxCollider>();
		StopMagnet stop = make<StopMagnet>();
		stop.attachContainer = magnet;
		GameObject container = new GameObject("container") { tag = "container" };
		Rigidbody body = container.AddComponent<Rigidbody>();
		container.AddComponent<BoxCollider>();
		Host.Frame();
		// No frame runs before the magnet moves, and the stub's world position is parent position
		// plus parent rotation times local position. So the container following from y 0 to 5
		// shows it was parented within the magnet's hierarchy.
		Host.Enter(magnet.gameObject, container);
		Assert.True(body.isKinematic);
		magnet.transform.position = new Vector3(0, 5, 0);
		near(5, container.transform.position.y);
		stop.DeattachObject();
		Assert.False(body.isKinematic);
		Assert.Null(container.transform.parent);
	}

	[Fact]
	public void TheHingeButtonShowsOnTheNamedHitAndJoinsTheHinge()
	{
		MyRayCaster caster = make<MyRayCaster>();
		caster.colliderNameToBeHit = "hook";
		// The button starts inactive, so finding it active after a frame can only come from the
		// cast.
		caster.HingeButton = hidden("hingeButton");
		caster.HingeButton.AddComponent<DialogButton>();
		caster.HingeButton.AddComponent<Animation>();
		caster.attachHingeOnPlane = make<AttachHingeJoint>("plane");
		caster.attachHingeOnPlane.gameObject.AddComponent<VehicleControl>();
		caster.bodyToBeAttached = caster.attachHingeOnPlane.bodyToConnect = new GameObject("load").AddComponent<Rigidbody>();
		caster.bodyToBeAttached.isKinematic = true;
		caster.smoothFollow = make<SmoothFollow>("camera");
		caster.camArrow = new GameObject("camArrow");
		caster.arrow = new GameObject("arrow");
		caster.arrow1 = new GameObject("arrow1");
		caster.list = new GameObject("list");
		caster.path = new GameObject("path");
		caster.camView = new GameObject("camView").transform;
		GameObject hook = new GameObject("hook");
		hook.AddComponent<BoxCollider>();
		// The hook box spans x 1 to 2, which a ray from the origin along +x enters at 1; at x 3 it
		// spans 2.5 to 3.5 and the button must hide, so distance matters too.
		hook.transform.position = new Vector3(1.5f, 0, 0);
		Host.Frame();
		Assert.True(caster.HingeButton.activeSelf);
		hook.transform.position = new Vector3(3, 0, 0);
		Host.Frame();
		Assert.False(caster.HingeButton.activeSelf);
		// A 90-degree turn about y maps right (1,0,0) to (0,0,-1), so the hook lands at
		// (0,0,-1.5), and the button returning ties the cast to the caster's own axes.
		caster.transform.Rotate(0, 90, 0);
		hook.transform.position = caster.transform.right * 1.5f;
		Host.Frame();
		Assert.True(caster.HingeButton.activeSelf);

		Host.Tap(caster.HingeButton);
		Assert.Same(caster.bodyToBeAttached, caster.attachHingeOnPlane.GetComponent<HingeJoint>().connectedBody);
		Assert.False(caster.bodyToBeAttached.isKinematic);
		Assert.False(caster.arrow.activeSelf || caster.arrow1.activeSelf);
		Assert.True(caster.list.activeSelf && caster.path.activeSelf && caster.camArrow.activeSelf);
		Assert.Equal(20f, caster.smoothFollow.height);
		Assert.Equal(50f, caster.smoothFollow.distance);
		Assert.Equal(300f, caster.attachHingeOnPlane.GetComponent<VehicleControl>().carSetting.wantedRpm);
	}

	[Fact]
	public void TheLevelPointsTheArrowAndPlacesObjects()
	{
		GameManager.instance.LevelNumber = 2;
		Arrow arrow = make<Arrow>();
		SetInitialTargetsForArrow targets = make<SetInitialTargetsForArrow>();
		targets.arrow = arrow;
		targets.arrowsTargets = new Transform[10];
		for (int i = 0; i < 10; i++)
		{
			targets.arrowsTargets[i] = new GameObject("target " + i).transform;
			targets.arrowsTargets[i].position = new Vector3(i, 0, 1);
		}
		SetObjectsLocationByLevel placer = make<SetObjectsLocationByLevel>();
		placer.objectToBePosisioned = new GameObject("crate").transform;
		placer.positions = new[] { targets.arrowsTargets[0], targets.arrowsTargets[3] };
		Host.Frame();
		// Target 1 sits at (1,0,1), which from the origin normalises to (0.7071, 0, 0.7071). The
		// placer, given targets 0 and 3, must pick the second for level 2, at x 3.
		Assert.Same(targets.arrowsTargets[1], arrow.target);
		near(0.7071f, arrow.transform.forward.x);
		near(3, placer.objectToBePosisioned.position.x);

		GameManager.instance.LevelNumber = 7;
		LocationByLevel locations = make<LocationByLevel>();
		locations.locations = new[] { targets.arrowsTargets[5], targets.arrowsTargets[6] };
		SetTransforByLevel moved = make<SetTransforByLevel>();
		moved.locations = locations;
		SetRotation turn = make<SetRotation>();
		turn.target = moved.transform;
		turn.rotation = new Vector3(0, 90, 0);
		Host.Frame();
		// Of two locations at x 5 and 6, level 7 must take the second, and SetRotation's (0, 90,
		// 0) turns forward to (1,0,0).
		near(6, moved.transform.position.x);
		near(1, moved.transform.forward.x);
	}

	[Fact]
	public void LightsStayOffByDayAndComeOnAtNight()
	{
		make<Environment>();
		LightSwitcher lights = make<LightSwitcher>();
		lights.LightsToTurnOn = new[] { new GameObject("lamp") };
		Host.Frame();
		Assert.False(lights.LightsToTurnOn[0].activeSelf);
		// Night is set on a second, new Environment; the lamp must follow within a frame, and a
		// switcher made after nightfall must light its lamp in its first frame.
		make<Environment>().state = Environment.EnvironmentStates.nightFoggy;
		Host.Frame();
		Assert.True(lights.LightsToTurnOn[0].activeSelf);

		LightSwitcher later = make<LightSwitcher>();
		later.LightsToTurnOn = new[] { new GameObject("street lamp") };
		Host.Frame();
		Assert.True(later.LightsToTurnOn[0].activeSelf);
	}

	[Fact]
	public void TheBusPicksUpThenDropsToEndTheLevel()
	{
		int completed = 0;
		// Objective_Complete is static, so this handler is removed before the drop half; left on,
		// it would go on counting in later tests.
		System.Action<GameObject> count = objective => completed++;
		LevelObject.Objective_Complete += count;
		busanimation pick = make<busanimation>("pickAnimation");
		Animation animation = pick.gameObject.AddComponent<Animation>();
		pick.bus = new GameObject("bus");
		pick.activePoint = hidden("point");
		PickPointObjective point = pick.activePoint.AddComponent<PickPointObjective>();
		Host.Frame();
		Assert.True(animation.isPlaying);
		Assert.False(pick.bus.activeSelf);

		pick.busanimfinish();
		Assert.True(pick.bus.activeSelf);
		Assert.True(pick.activePoint.activeSelf);
		Assert.False(pick.gameObject.activeSelf);
		Host.Frame();
		Assert.Equal(1, completed);
		LevelObject.Objective_Complete -= count;

		scene(3);
		busanimation drop = make<busanimation>("dropAnimation");
		drop.gameObject.AddComponent<Animation>();
		drop.isDropAnim = true;
		drop.levelmngr = find<LevelManager>("levelManager");
		Host.Frame();
		drop.busanimfinish();
		Assert.True(drop.levelmngr.levelCompleteDialouge.activeSelf);
	}

	[Fact]
	public void DriftPlaysWhileRaceAndHandBrakeAreHeld()
	{
		PlayDriftSound drift = make<PlayDriftSound>();
		drift.race = make<DialogButton>("race");
		drift.handBrake = make<DialogButton>("handBrake");
		AudioSource sound = drift.driftSound = drift.gameObject.AddComponent<AudioSource>();
		Host.Frame();
		drift.race.gameObject.SendMessage("OnMouseDown");
		// The sound needs both buttons held: race alone is silent, releasing the hand brake stops
		// it, and OnMouseExit on race counts as letting go. None of these needs a frame.
		Assert.False(sound.isPlaying);
		drift.handBrake.gameObject.SendMessage("OnMouseDown");
		Assert.True(sound.isPlaying);
		drift.handBrake.gameObject.SendMessage("OnMouseUp");
		Assert.False(sound.isPlaying);

		drift.race.gameObject.SendMessage("OnMouseDown");
		drift.handBrake.gameObject.SendMessage("OnMouseDown");
		Assert.True(sound.isPlaying);
		drift.race.gameObject.SendMessage("OnMouseExit");
		Assert.False(sound.isPlaying);
	}
}
