/*
 * Checks the small per-object behaviours of vehicle parts, scene props, app pause, privacy
 * consent, screenshots and the Utils scaling helpers, each on objects built by hand. Host.Frame
 * advances the simulation, and its numeric argument adds time, so delays such as the seven-second
 * destroy or the consent dialog wait are checked on both sides of their limit. External effects
 * are read back from what the host records: log lines, drawn labels, opened URLs and loaded
 * scenes.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Vehicle parts, app pause, privacy, screenshots and screen scaling.
public class PartsTests : GameTest
{
	[Fact]
	public void WheelsAndTyresTurn()
	{
		WheelsRpm rpm = make<WheelsRpm>();
		rpm.gameObject.AddComponent<WheelCollider>().rpm = 750;
		rpm.wheel = new GameObject("wheel").transform;
		RotateWheelsByOtherWheel follower = make<RotateWheelsByOtherWheel>();
		follower.vc = make<VehicleControl>();
		GameObject tyre = new GameObject("tyre");
		tyre.AddComponent<ChangeInRotation>();
		tyre.AddComponent<SteerTyre>();
		Host.Frame();
		// A forward of y = -1 means the wheel was turned a quarter turn about x in one frame; the
		// follower at speed 0 stays facing z.
		Assert.Equal(-1, rpm.wheel.forward.y, 3);
		Assert.Equal(1, follower.transform.forward.z, 3);
		follower.vc.speed = 90;
		tyre.transform.Rotate(0, 10, 0);
		Host.Frame();
		Assert.Equal(-1, follower.transform.forward.y, 3);
		Assert.Equal(10, tyre.GetComponent<ChangeInRotation>().changeInRoatation, 3);
		// The tyre was turned 10 degrees, ChangeInRotation records those 10, and SteerTyre adds
		// one more, so forward.x is sin 11°, about 0.191.
		Assert.Equal(System.Math.Sin(11 * System.Math.PI / 180), tyre.transform.forward.x, 3);
	}

	[Fact]
	public void BodiesRenderersAndParticlesTakeTheirSettings()
	{
		SetCenterOFMass centre = make<SetCenterOFMass>();
		Rigidbody body = centre.gameObject.AddComponent<Rigidbody>();
		centre.com = new Vector3(0, -1, 0);
		removeIsk first = hidden("first").AddComponent<removeIsk>();
		first.toberem = new GameObject("crate").AddComponent<Rigidbody>();
		first.toberem.isKinematic = true;
		RemoveIsKinemetic second = make<RemoveIsKinemetic>();
		second.rigidBody1 = new GameObject("load").AddComponent<Rigidbody>();
		second.rigidBody1.isKinematic = true;
		OrderSetter order = make<OrderSetter>();
		order.gameObject.AddComponent<Renderer>();
		order.order = 4;
		Water water = make<Water>();
		water.fireParticles = new GameObject("fire");
		ParticleAnimator particles = water.fireParticles.AddComponent<ParticleAnimator>();
		Host.Frame();
		Assert.Equal(-1, body.centerOfMass.y);
		Assert.False(second.rigidBody1.isKinematic);
		// removeIsk acts only when its inactive object is activated, so the crate stays kinematic
		// until then.
		Assert.True(first.toberem.isKinematic);
		first.gameObject.SetActive(true);
		Assert.False(first.toberem.isKinematic);
		Assert.Equal(4, order.GetComponent<Renderer>().sortingOrder);
		Host.Frame();
		// The water's particle setting is only seen after a second frame.
		Assert.Equal(-0.02f, particles.sizeGrow, 4);
	}

	[Fact]
	public void WrecksGoAfterSevenSecondsAndContactsAreLogged()
	{
		destroy wreck = make<destroy>();
		GameObject car = new GameObject("car");
		car.AddComponent<playCarCrashSound>();
		car.AddComponent<testScript>();
		PlainerDetection detector = make<PlainerDetection>();
		GameObject ground = new GameObject("ground");
		ground.AddComponent<BoxCollider>();
		ground.transform.position = new Vector3(0, -2, 0);
		Host.Frame();
		Assert.Contains("Hit object: ground", Host.Logs);
		// Frame(6) and Frame(1) add seven seconds; the wreck must still exist after the first and
		// be gone after the second, as a destroyed Unity object converts to false.
		Host.Frame(6);
		Assert.True(wreck.gameObject);
		Host.Frame(1);
		Assert.False(wreck.gameObject);

		// The collision callbacks are sent directly, as nothing in this test collides with the
		// car.
		car.SendMessage("OnCollisionEnter", new Collision());
		car.SendMessage("OnCollisionExit", new Collision());
		Assert.Contains("Collision Occur", Host.Logs);
		Assert.Contains("On Collision Enter is called", Host.Logs);
		Assert.Contains("On Collision Exit is called", Host.Logs);
	}

	[Fact]
	public void AppPauseShowsTheLabelAndResumingAfterShownLoadsTheSelection()
	{
		AppPaused app = make<AppPaused>();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Assert.Empty(Host.Labels);
		app.gameObject.SendMessage("OnApplicationPause", true);
		Host.Frame();
		Assert.Equal(new[] { "Game paused" }, Host.Labels);
		// Resuming before IsShown is set only clears the label and stays on scene 0.
		app.gameObject.SendMessage("OnApplicationPause", false);
		Host.Frame();
		Assert.Empty(Host.Labels);
		Assert.Equal(0, Application.loadedLevel);
		// Losing focus shows the same paused label as pausing.
		app.gameObject.SendMessage("OnApplicationFocus", false);
		Host.Frame();
		Assert.Equal(new[] { "Game paused" }, Host.Labels);

		// With IsShown set, resuming loads scene 1 at once, with no frame needed.
		AppPaused.IsShown = true;
		app.gameObject.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PrivacyOpensThePolicyOrWhereGdprAppliesTheConsentDialog()
	{
		GameManager.instance.Start();
		ConsentAvailability privacy = make<ConsentAvailability>();
		privacy.PrivacyPolicyURL = "https://example.com/privacy";
		privacy.PrivacyStatusBtn = hidden("privacyButton");
		Host.Frame();
		Assert.True(privacy.PrivacyStatusBtn.activeSelf);
		privacy.PrivacyStatusChange();
		Assert.Equal(new[] { privacy.PrivacyPolicyURL }, Host.Opened);

		// Where GDPR applies, the button loads the consent dialog instead of opening the policy
		// link, and shows it only after more than 1.5 and at most 2.5 seconds.
		MoPubAndroid.IsGdprApplicable = true;
		ConsentAvailability gdpr = make<ConsentAvailability>();
		gdpr.PrivacyStatusBtn = hidden("gdprButton");
		Host.Frame();
		gdpr.PrivacyStatusChange();
		Assert.True(MoPubAndroid.ConsentDialogLoaded);
		Host.Frame(1.5f);
		Assert.False(MoPubAndroid.ConsentDialogShown);
		Host.Frame(1);
		Assert.True(MoPubAndroid.ConsentDialogShown);
		Assert.Single(Host.Opened);
	}

	[Fact]
	public void EachRightClickSavesANumberedScreenshot()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		Application.dataPath = folder;
		make<ScreenShotScript>();
		Host.Frame();
		// Each right click is pressed and released over separate frames; the two clicks must write
		// 1.png and 2.png and leave the saved counter at 2.
		for (int i = 0; i < 2; i++)
		{
			Host.Press(KeyCode.Mouse1);
			Host.Frame();
			Host.Release(KeyCode.Mouse1);
			Host.Frame();
		}
		Assert.Equal(new[] { "1.png", "2.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
		Assert.Equal(2, PlayerPrefs.GetInt(null));
		Directory.Delete(folder, true);
	}

	[Fact]
	public void UtilsScaleToTheScreenAndCheckKeysAndNetwork()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// On 1920×1080, x is scaled by width/960 (480 → 960) and y by height/640 (320 → 540).
		Assert.Equal(960, Utils.getX(480), 3);
		Assert.Equal(540, Utils.getY(320), 3);
		Assert.Equal(Utils.getX(480), Utils.percX(480));
		Assert.Equal(Utils.getY(320), Utils.percY(320));
		// The multi-resolution factor is 640/960 × 1920/1080 ≈ 1.185, applied to x values.
		float factor = 640f / 960 * 1920 / 1080;
		Assert.Equal(3 * factor, Utils.getVector3(new Vector3(3, 2, 1)).x, 3);
		Assert.Equal(3 * factor, Utils.getMultiObjPosX(3), 3);
		Transform panel = new GameObject("panel").transform;
		panel.localScale = new Vector3(1, 2, 1);
		panel.localPosition = new Vector3(3, 4, 0);
		// The y variant uses the inverse ratio on localScale.y: 2 × 960/640 × 1920/1080 ≈ 5.33.
		Assert.Equal(2 * 960f / 640 * 1920 / 1080, Utils.getMultiObjectY(panel), 3);
		// Only the x scale and x position are multiplied by the factor; y is left as it was.
		Utils.makeMultiresObject(panel);
		Assert.Equal(factor, Utils.getMultiObjectX(new GameObject("one").transform), 3);
		Assert.Equal(factor, panel.localScale.x, 3);
		Assert.Equal(3 * factor, panel.localPosition.x, 3);
		Assert.Equal(2, panel.localScale.y);
		Assert.Equal(4, panel.localPosition.y);

		Host.Press(KeyCode.Escape);
		// The back key reads true only in the frame Escape was pressed.
		Assert.True(new Utils().isBackKeyPressed());
		Host.Frame();
		Assert.False(new Utils().isBackKeyPressed());
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Utils.isInternetConnected());
	}
}
