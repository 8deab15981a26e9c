using System;
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 6 to 9: level completion and progress, the timer, objectives, target count.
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

	private static PickPointObjective pickPoint(string name, bool last)
	{
		PickPointObjective pick = make<PickPointObjective>(name);
		pick.gameObject.AddComponent<BoxCollider>();
		pick.ObjectTag = "box";
		pick.isLastObjective = last;
		pick.enable = new GameObject[0];
		pick.disable = new GameObject[0];
		return pick;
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
		Host.UsePrefs(prefs);
		GameManager.instance.Start();
		GameManager.instance.LevelNumber = 1;
		LevelManager manager = makeLevelManager();
		PickPointObjective first = pickPoint("first", false), second = pickPoint("second", true);
		LinkedLevels level = make<LinkedLevels>();
		level.levelManager = manager;
		level.objectives = new[] { first.gameObject, second.gameObject };
		GameObject box = tagged("box", "box");
		Host.Frame();

		Host.Enter(first.gameObject, box);
		Assert.Same(second.gameObject, level.getCurrentObjective());
		Assert.False(manager.levelCompleteDialouge.activeSelf);
		Host.Enter(second.gameObject, box);
		Assert.True(manager.levelCompleteDialouge.activeSelf);
		Assert.Null(level.getCurrentObjective());
		Assert.Equal(new[] { MoPubAds._interstitialOnGpEndId }, MoPubAndroid.InterstitialsShown);

		// Read back after a restart, as the selection screen does.
		Host.UsePrefs(prefs);
		SelectLevel select = makeSelectLevel(3);
		Host.Frame();
		select.RightButton();
		Assert.False(select.lockImage.gameObject.activeSelf);
		select.RightButton();
		Assert.True(select.lockImage.gameObject.activeSelf);
		File.Delete(prefs);
	}

	[Fact]
	public void ALevelEndsOnceAndAReplayKeepsWhatIsUnlocked()
	{
		GameManager.instance.Start();
		GameManager.instance.LevelNumber = 2;
		PlayerPrefs.SetInt("levelUnlockedNo", 5);
		LevelManager manager = makeLevelManager();
		Host.Frame();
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
		LevelManager manager = makeLevelManager();
		GameObject comp = hidden("levelComp");
		comp.AddComponent<leveCOmp>().lvl = manager;
		Host.Frame();
		Assert.False(manager.levelCompleteDialouge.activeSelf);
		comp.SetActive(true);
		Assert.True(manager.levelCompleteDialouge.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("levelUnlockedNo"));
	}

	[Fact]
	public void LevelTimeShowsTheLimitAndFailsOnceAtZero()
	{
		GameManager.instance.Start();
		GameManager.instance.LevelNumber = 8;
		LevelManager manager = makeLevelManager();
		LevelTime timer = make<LevelTime>();
		TextMesh text = timer.gameObject.AddComponent<TextMesh>();
		timer.levelManager = manager;
		Host.Frame(0);
		Assert.Equal("2:30", text.text);
		Assert.Equal(150, PlayerPrefs.GetInt("Time"));
		Host.Frame(100);
		Assert.False(manager.gameOverDialouge.activeSelf);
		Host.Frame(50);
		Assert.True(manager.gameOverDialouge.activeSelf);
		Host.Frame();
		Assert.Single(MoPubAndroid.InterstitialsShown);
	}

	[Fact]
	public void PickPointCompletesOnItsTagAndOnceForTheBusCheck()
	{
		PickPointObjective pick = pickPoint("pick", false);
		pick.next = hidden("next");
		pick.enable = new[] { hidden("shown") };
		pick.disable = new[] { new GameObject("hidden") };
		GameObject marker = child(pick.gameObject, "marker");
		Host.Frame();

		Host.Enter(pick.gameObject, tagged("car", "car"));
		Assert.Equal(0, completed);
		Host.Enter(pick.gameObject, tagged("box", "box"));
		Assert.Equal(1, completed);
		Assert.True(pick.next.activeSelf);
		Assert.True(pick.enable[0].activeSelf);
		Assert.False(pick.disable[0].activeSelf);
		Assert.False(marker.activeSelf);
		Assert.False(pick.GetComponent<BoxCollider>().enabled);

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
		Assert.True(two.activeSelf);
		Assert.False(one.activeSelf);
		Assert.Same(a.transform, targets.getNextObjective());
		a.SetActive(false);
		Assert.Same(b.transform, targets.getNextObjective());

		targets.updateCount();
		Host.Frame();
		Assert.False(targets.isTargetAchieved);
		targets.updateCount();
		Host.Frame();
		Host.Frame();
		Assert.True(targets.isTargetAchieved);
		Assert.Single(Host.Logs, "Target Achieved");
	}
}
