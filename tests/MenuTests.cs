/*
 * Drives the menu scripts through the test host and checks what each one leaves behind: which
 * scene is loaded, which objects are active, which links were opened, which ads the fake MoPub
 * layer showed and which PlayerPrefs values were written. Some tests load the real scenes 0 and 1
 * and pick out their components by name. Others build a bare MainMenuScript from fresh buttons, an
 * audio source and a hidden exit dialog, and let one Host.Frame run its startup before any tap.
 * The remove-ads tests first tap with no purchase on record, then set Store.PaidProduct and
 * repeat, so the same call is checked both unpaid and paid.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The menus, the exit dialog, remove ads and restore, level selection and the
// end-of-level screens.
public class MenuTests : GameTest
{
	/// <summary>
	/// Loads scene 0 and runs one frame so the manager's startup (banner, interstitial request) has
	/// happened before the caller uses it.
	/// </summary>
	private static MainMenuManager mainMenu()
	{
		scene(0);
		Host.Frame();
		return find<MainMenuManager>("menu");
	}

	/// <summary>
	/// Every field the touch menu reads is assigned here, so a tap in any test reaches a real
	/// handler.
	/// </summary>
	private static MainMenuScript makeTouchMenu()
	{
		MainMenuScript menu = make<MainMenuScript>("menu");
		menu.playButton = make<DialogButton>("play");
		menu.feedback = make<DialogButton>("feedback");
		menu.moreApps = make<DialogButton>("moreApps");
		menu.removeAds = make<DialogButton>("removeAds");
		menu.restore = make<DialogButton>("restore");
		menu.clicksound = menu.gameObject.AddComponent<AudioSource>();
		menu.exitDialouge = hidden("exitDialog").AddComponent<ExitDialouge>();
		return menu;
	}

	[Fact]
	public void MainMenuShowsAdsOpensLinksExitsAndPlays()
	{
		MainMenuManager menu = mainMenu();
		Assert.Equal(MoPubAds._bannerAdUnitId, MoPubAndroid.BannerShown);
		Assert.Contains("MoPub: RequestInterstitialAd " + MoPubAds._interstitialOnStartId, Host.Logs);
		menu.moreAppAction();
		menu.feedBackAction();
		Assert.Equal(AGameUtils.MORE_APPS_URL, Host.Opened[0]);
		Assert.StartsWith("mailto:" + AGameUtils.FEEDBACK_MAIL, Host.Opened[1]);

		// The exit dialog must stay hidden while Escape is held and appear only on release; the
		// start interstitial is shown together with it.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(menu.exitDlg.activeSelf);
		Host.Release(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.exitDlg.activeSelf);
		Assert.Equal(new[] { MoPubAds._interstitialOnStartId }, MoPubAndroid.InterstitialsShown);

		// Play loads scene 1, which holds the level selection.
		menu.PlayButtonAction();
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(find<SelectLevel>("levelSelection"));
	}

	[Fact]
	public void TouchMenuButtonsReachTheirHandlers()
	{
		MainMenuScript menu = makeTouchMenu();
		Host.Frame();
		Host.Tap(menu.feedback.gameObject);
		Host.Tap(menu.moreApps.gameObject);
		Assert.StartsWith("mailto:", Host.Opened[0]);
		Assert.Equal(AGameUtils.MORE_APPS_URL, Host.Opened[1]);
		Host.Tap(menu.removeAds.gameObject);
		Host.Tap(menu.restore.gameObject);
		Assert.Contains("Store: purchase " + GameConstants.remove_Ads_Product_Id, Host.Logs);
		Assert.Contains("Store: restore", Host.Logs);

		// Unlike the manager, the touch menu opens its exit dialog in the frame the key is
		// pressed.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.exitDialouge.gameObject.activeSelf);
		Host.Tap(menu.playButton.gameObject);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitDialogQuitsOrHides()
	{
		UIButtonHelper helper = make<UIButtonHelper>();
		GameObject dialog = new GameObject("exitDialog");
		helper.Exit_No(dialog);
		Assert.False(dialog.activeSelf);
		Assert.False(Host.Quit);
		helper.Exit_Yes();
		Assert.True(Host.Quit);
	}

	[Fact]
	public void RemoveAdsChangesNothingUnpaidAndRemovesEveryAdOncePaid()
	{
		mainMenu();
		MainMenuScript menu = makeTouchMenu();
		Host.Frame();
		// With no purchase on record, the tap must leave the pref at 0, the banner up and the
		// button visible.
		Host.Tap(menu.removeAds.gameObject);
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.NotNull(MoPubAndroid.BannerShown);
		Assert.True(menu.removeAds.gameObject.activeSelf);

		Store.PaidProduct = GameConstants.remove_Ads_Product_Id;
		Host.Tap(menu.removeAds.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.Null(MoPubAndroid.BannerShown);
		Assert.False(menu.removeAds.gameObject.activeSelf);
		// Once the pref is 1, asking for an interstitial must show nothing.
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		Assert.Empty(MoPubAndroid.InterstitialsShown);

		// A new menu keeps the button hidden and shows no banner.
		mainMenu();
		menu = makeTouchMenu();
		Host.Frame();
		Assert.False(menu.removeAds.gameObject.activeSelf);
		Assert.Null(MoPubAndroid.BannerShown);
	}

	[Fact]
	public void RestoreRemovesAdsOnlyWhenTheStoreHasThePurchase()
	{
		MainMenuManager menu = mainMenu();
		GameObject gameOver = hidden("gameOver");
		gameoverads offer = gameOver.AddComponent<gameoverads>();
		offer.removeads = hidden("removeAds");
		Host.Frame();
		menu.restoreAction();
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		// The game-over offer only sets its remove-ads button when its panel is activated, so it
		// is toggled to test each state.
		gameOver.SetActive(true);
		Assert.True(offer.removeads.activeSelf);
		gameOver.SetActive(false);
		Assert.False(offer.removeads.activeSelf);

		Store.PaidProduct = GameConstants.remove_Ads_Product_Id;
		menu.restoreAction();
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		gameOver.SetActive(true);
		Assert.False(offer.removeads.activeSelf);
	}

	[Fact]
	public void LevelSelectionPlaysAnUnlockedLevel()
	{
		// With two levels unlocked, one step right lands on level 2, the second image, which is
		// open, so Play loads scene 3 with LevelNumber 2.
		PlayerPrefs.SetInt("levelUnlockedNo", 2);
		scene(1);
		Host.Frame();
		SelectLevel select = find<SelectLevel>("levelSelection");
		Assert.Same(select.images1[0], select.mainImage.sprite);
		select.RightButton();
		Assert.Same(select.images1[1], select.mainImage.sprite);
		Assert.Same(select.images2[1], select.levelNumber.sprite);
		Assert.False(select.lockImage.gameObject.activeSelf);
		select.PlayButtonAction();
		Assert.True(select.loading.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(2, GameManager.instance.LevelNumber);
		// Back is pressed from a freshly loaded selection scene and must return to scene 1.
		Application.LoadLevel(1);
		find<SelectLevel>("levelSelection").backButtonAction();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionStopsAtTheEndsAndLocksLaterLevels()
	{
		scene(1);
		Host.Frame();
		SelectLevel select = find<SelectLevel>("levelSelection");
		// Left at the first level must leave LevelNumber at 1, and the right presses must stop at
		// images1.Length rather than run past the last image.
		select.LeftButton();
		Assert.Equal(1, GameManager.instance.LevelNumber);
		for (int i = 0; i < 5; i++)
		{
			select.RightButton();
		}
		Assert.Equal(select.images1.Length, GameManager.instance.LevelNumber);
		Assert.True(select.lockImage.gameObject.activeSelf);
		// A locked level opens the lock dialog instead of loading, so the scene stays 1.
		select.PlayButtonAction();
		Assert.True(select.lockDialouge.activeSelf);
		Assert.False(select.loading.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		select.LockedOkButton();
		Assert.False(select.lockDialouge.activeSelf);
	}

	[Fact]
	public void RateUsButtonsEachReturnToTheGameOverPanel()
	{
		RateUsScript rate = make<RateUsScript>();
		rate.gameover = hidden("gameOver");
		rate.ilikeit = make<DialogButton>("iLikeIt");
		rate.notNow = make<DialogButton>("notNow");
		rate.close = make<DialogButton>("close");
		Host.Frame();
		// Each button is tested from the same state: rate panel active, game-over panel hidden.
		foreach (DialogButton button in new[] { rate.ilikeit, rate.notNow, rate.close })
		{
			rate.gameObject.SetActive(true);
			rate.gameover.SetActive(false);
			Host.Tap(button.gameObject);
			Assert.True(rate.gameover.activeSelf);
			Assert.False(rate.gameObject.activeSelf);
		}
		Assert.Equal("rated", PlayerPrefs.GetString("rateUs"));
		// Three taps open two links in total, so one of the buttons opens nothing.
		Assert.Equal(new[] { AGameUtils.RATE_US_URL, "mailto:" + AGameUtils.FEEDBACK_MAIL + "?subject=Feedback" }, Host.Opened);
	}

	[Fact]
	public void ButtonHelperLoadsRestartsRatesAndShows()
	{
		List<int> loaded = new List<int>();
		// Scene loads are captured in the list, so helper calls can be checked without any scene
		// changing.
		Host.SceneLoader = loaded.Add;
		GameManager.instance.LevelNumber = 1;
		UIButtonHelper helper = make<UIButtonHelper>();
		GameObject rate = new GameObject("rateUs"), gameOver = hidden("gameOver");
		helper.SetActive_False(rate);
		Assert.False(rate.activeSelf);
		helper.SetActive_True(rate);
		helper.Rate_Us(rate, gameOver);
		Assert.False(rate.activeSelf);
		Assert.True(gameOver.activeSelf);
		Assert.Equal("rated", PlayerPrefs.GetString("rateUs"));
		// The argument is ignored; the helper opens the more-apps link.
		helper.More_Apps("ignored");
		Assert.Equal(new[] { AGameUtils.RATE_US_URL, AGameUtils.MORE_APPS_URL }, Host.Opened);

		// Load_Level, LoadNext_Level and Restart_Level each load scene 3, and LoadNext_Level also
		// moves LevelNumber from 1 to 2.
		helper.Load_Level(3);
		helper.LoadNext_Level(3);
		Assert.Equal(2, GameManager.instance.LevelNumber);
		GameObject loading = hidden("loading");
		helper.Restart_Level(loading);
		Assert.True(loading.activeSelf);
		Assert.Equal(new[] { 3, 3, 3 }, loaded);
	}

	[Fact]
	public void SceneManagerShowsThePanelAskedFor()
	{
		SceneManager scenes = make<SceneManager>();
		scenes.MainMenu = new GameObject("mainMenu");
		scenes.LevelSelection = new GameObject("levelSelection");
		scenes.GamePlay = new GameObject("gamePlay");
		Host.Frame();
		scenes.LoadLevelSelection();
		// Each Load call leaves only its own panel active.
		Assert.Equal(new[] { false, true, false }, new[] { scenes.MainMenu.activeSelf, scenes.LevelSelection.activeSelf, scenes.GamePlay.activeSelf });
		scenes.LoadGamePlay();
		Assert.Equal(new[] { false, false, true }, new[] { scenes.MainMenu.activeSelf, scenes.LevelSelection.activeSelf, scenes.GamePlay.activeSelf });
		scenes.LoadMainMenu();
		Assert.Equal(new[] { true, false, false }, new[] { scenes.MainMenu.activeSelf, scenes.LevelSelection.activeSelf, scenes.GamePlay.activeSelf });
		Application.LoadLevel(3);
		List<int> loaded = new List<int>();
		Host.SceneLoader = loaded.Add;
		// Reset reloads the scene that is current, here 3.
		scenes.resetGameScene();
		Assert.Equal(new[] { 3 }, loaded);
	}
}
