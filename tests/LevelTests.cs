using System;
using System.IO;
using UnityEngine;
using Xunit;

// Level completion and progress, the timer, objectives, target count.
public class LevelTests : GameTest, IDisposable
{
	private int completed;

	private void countCompletions(GameObject objective)
	{
		completed++;
	}

	public LevelTests()
	{
		LevelObject.Objective_Complete += countCompletions;
	}

	public void Dispose()
	{
		LevelObject.Objective_Complete -= countCompletions;
	}

	private static GameObject tagged(string name, string tag)
	{
		GameObject obj = new GameObject(name) { tag = tag };
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	[Fact]
	public void CompletingLinkedObjectivesUnlocksTheNextLevelForSelection()
	{
		string prefs = Path.GetTempFileName();
		// Prefs live in a fresh temp file, and UsePrefs on the same path after the level reads
		// back what was saved, as a restart would.
		Host.UsePrefs(prefs);
		GameManager.instance.LevelNumber = 1;
		scene(3);
		Host.Frame();
		GameObject box = Program.find("box");
		// pick1 must advance the level to pick2 without ending it; pick2 then ends it, with the
		// end-of-gameplay interstitial as the only ad.
		Host.Enter(Program.find("pick1"), box);
		LinkedLevels level = find<LinkedLevels>("level");
		Assert.Same(Program.find("pick2"), level.getCurrentObjective());
		Assert.False(Program.find("levelComplete").activeSelf);
		Host.Enter(Program.find("pick2"), box);
		Assert.True(Program.find("levelComplete").activeSelf);
		Assert.Null(level.getCurrentObjective());
		Assert.Equal(new[] { MoPubAds._interstitialOnGpEndId }, MoPubAndroid.InterstitialsShown);

		// Read back after a restart, as the selection screen does.
		Host.UsePrefs(prefs);
		Application.LoadLevel(1);
		Host.Frame();
		SelectLevel select = find<SelectLevel>("levelSelection");
		// One step right from level 1 must find level 2 unlocked and a second step must find level
		// 3 still locked.
		select.RightButton();
		Assert.False(select.lockImage.gameObject.activeSelf);
		select.RightButton();
		Assert.True(select.lockImage.gameObject.activeSelf);
		File.Delete(prefs);
	}

	[Fact]
	public void ALevelEndsOnceAndAReplayKeepsWhatIsUnlocked()
	{
		PlayerPrefs.SetInt("levelUnlockedNo", 5);
		GameManager.instance.LevelNumber = 2;
		scene(3);
		Host.Frame();
		LevelManager manager = find<LevelManager>("levelManager");
		// Unlocked is already 5, so finishing level 2 must not lower it. After the first
		// completion, the failure and the second completion must be ignored, leaving no game-over
		// dialog and a single ad.
		manager.levelComplete(null);
		manager.levelFailed(null);
		manager.levelComplete(null);
		Assert.False(manager.gameOverDialouge.activeSelf);
		Assert.Single(MoPubAndroid.InterstitialsShown);
		Assert.Equal(5, PlayerPrefs.GetInt("levelUnlockedNo"));
	}

	[Fact]
	public void LeveCompEndsTheLevelWhenEnabled()
	{
		GameManager.instance.LevelNumber = 4;
		scene(3);
		GameObject comp = hidden("levelComp");
		comp.AddComponent<leveCOmp>().lvl = find<LevelManager>("levelManager");
		Host.Frame();
		Assert.False(Program.find("levelComplete").activeSelf);
		// Activating the inactive holder ends level 4 at once, with no frame, and stores 5, the
		// level after it, as unlocked.
		comp.SetActive(true);
		Assert.True(Program.find("levelComplete").activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("levelUnlockedNo"));
	}

	[Fact]
	public void LevelTimeShowsTheLimitAndFailsOnceAtZero()
	{
		GameManager.instance.LevelNumber = 8;
		scene(3);
		// Frame(0) starts the level with no time spent: level 8's limit is 150 seconds, shown as
		// 2:30. Another 100 leave 50 and no game over; 50 more reach zero, and the extra frame
		// must not fail it again, so there is one ad.
		Host.Frame(0);
		Assert.Equal("2:30", find<TextMesh>("timer").text);
		Assert.Equal(150, PlayerPrefs.GetInt("Time"));
		Host.Frame(100);
		Assert.False(Program.find("gameOver").activeSelf);
		Host.Frame(50);
		Assert.True(Program.find("gameOver").activeSelf);
		Host.Frame();
		Assert.Single(MoPubAndroid.InterstitialsShown);
	}

	[Fact]
	public void PickPointCompletesOnItsTagAndOnceForTheBusCheck()
	{
		PickPointObjective pick = make<PickPointObjective>();
		pick.gameObject.AddComponent<BoxCollider>();
		pick.ObjectTag = "box";
		pick.next = hidden("next");
		pick.enable = new[] { hidden("shown") };
		pick.disable = new[] { new GameObject("hidden") };
		GameObject marker = child(pick.gameObject, "marker");
		Host.Frame();

		// Only ObjectTag counts, so the car is ignored; the box completes the objective once,
		// hides its own child marker and disables its collider.
		Host.Enter(pick.gameObject, tagged("car", "car"));
		Assert.Equal(0, completed);
		Host.Enter(pick.gameObject, tagged("box", "box"));
		Assert.Equal(1, completed);
		Assert.True(pick.next.activeSelf);
		Assert.True(pick.enable[0].activeSelf);
		Assert.False(pick.disable[0].activeSelf);
		Assert.False(marker.activeSelf);
		Assert.False(pick.GetComponent<BoxCollider>().enabled);

		// With busanimation.check set, the pick point must complete once more within two frames
		// and clear the flag.
		busanimation.check = true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(2, completed);
		Assert.False(busanimation.check);
	}

	[Fact]
	public void RemoveIceDestroysEachBlockAndCompletesAtZero()
	{
		RemoveIceObjective ice = make<RemoveIceObjective>();
		ice.gameObject.AddComponent<BoxCollider>();
		ice.NumberOFBlockToRemove = 2;
		GameObject cube = child(child(ice.gameObject, "ice"), "cube");
		GameObject first = tagged("first", "block");
		Host.Frame();

		Host.Enter(ice.gameObject, first);
		Host.Frame();
		// The destroyed block reads as false through the object's bool conversion; completion
		// waits for the second block, which must also hide the ice's cube grandchild.
		Assert.False(first);
		Assert.Equal(0, completed);
		Host.Enter(ice.gameObject, tagged("second", "block"));
		Assert.Equal(1, completed);
		Assert.False(cube.activeSelf);
		Assert.False(ice.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ObjectiveStripShowsThePromptThenEachObjective()
	{
		GameManager.instance.LevelNumber = 3;
		ObjectiveStrip strip = make<ObjectiveStrip>();
		Animation animation = strip.gameObject.AddComponent<Animation>();
		strip.textMesh = strip.gameObject.AddComponent<TextMesh>();
		LevelObject first = make<LevelObject>("first");
		first.ObjectiveText = "Now drop it";
		LevelObject last = make<LevelObject>("last");
		last.ObjectiveText = "Done";
		last.isLastObjective = true;
		Host.Frame();
		// Level 3 starts with the fixed prompt. A completed objective shows its text and replays
		// the animation, but the last one shows its text without restarting the stopped animation.
		Assert.Equal("Lift The Container!", strip.textMesh.text);

		first.ObjectiveCompleted();
		Assert.Equal("Now drop it", strip.textMesh.text);
		Assert.True(animation.isPlaying);
		animation.Stop();
		last.ObjectiveCompleted();
		Assert.Equal("Done", strip.textMesh.text);
		Assert.False(animation.isPlaying);
	}

	[Fact]
	public void TargetObjectivesShowTheLevelsGroupAndCountToItsTarget()
	{
		GameManager.instance.LevelNumber = 2;
		TargetObjectives targets = make<TargetObjectives>();
		GameObject one = child(targets.gameObject, "level 1"), two = child(targets.gameObject, "level 2");
		GameObject a = child(two, "a"), b = child(two, "b");
		one.SetActive(false);
		two.SetActive(false);
		Host.Frame();
		// Level 2 turns on only the child named "level 2", and getNextObjective gives its first
		// active child, skipping a deactivated one.
		Assert.True(two.activeSelf);
		Assert.False(one.activeSelf);
		Assert.Same(a.transform, targets.getNextObjective());
		a.SetActive(false);
		Assert.Same(b.transform, targets.getNextObjective());

		targets.updateCount();
		Host.Frame();
		// One count leaves the target unmet and a second meets it, logged exactly once despite the
		// extra frame; level 0 has no group and never meets it.
		Assert.False(targets.isTargetAchieved);
		targets.updateCount();
		Host.Frame();
		Host.Frame();
		Assert.True(targets.isTargetAchieved);
		Assert.Single(Host.Logs, "Target Achieved");

		GameManager.instance.LevelNumber = 0;
		TargetObjectives none = make<TargetObjectives>();
		Host.Frame();
		Host.Frame();
		Assert.False(none.isTargetAchieved);
	}
}
