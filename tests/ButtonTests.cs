using admob;
using GoogleMobileAds.Api;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;

/// <summary>
/// The in-play menus and the crash; and the rules that the ads and the pause rest on.
/// </summary>
public class ButtonTests : Play
{
	/// <summary>
	/// Panels start hidden so each On() proves a button turned it on.
	/// </summary>
	public ButtonTests () => Set ("PausePannel FreeModePausePannel GameOver LevelCompletePannel Load MLoad LevelSelectionPannel", false);

	[Fact]
	public void PauseStopsTheBusWithOneAd ()
	{
		Advertisement.MakeReady ();
		var menu = Add<ButtonsCode> ();
		engine.Run (0);
		menu.Pause ();
		Assert.False (Part ("Bus").GetComponent<RCCCarControllerV2> ().enabled);
		On ("PausePannel");
		Off ("N_Advanced");
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Unity Ads showed", Log);
		menu.Resume ();
		Frozen (false);
		Off ("PausePannel");
		On ("N_Advanced");
		Assert.Equal (1, Time.timeScale);
		// A network is ready again, yet the free-mode pause adds no second ad.
		Advertisement.MakeReady ();
		menu.FreeModePause ();
		On ("FreeModePausePannel");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Count ("showed"));
		menu.FreeModeResume ();
		Frozen (false);
		Off ("FreeModePausePannel");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RestartAndNextReloadTheEnvironment ()
	{
		var menu = Add<ButtonsCode> ();
		SetPrefs ("Level 5 Main 1 Restart1 1 Garage 1 FMode 1 SMode 1 Restart 1");
		RestartCode.Cam = false;
		Time.timeScale = 0;
		menu.Restart ();
		// Restart keeps Level and zeroes the mode keys.
		Prefs ("Level 5 Main 0 Restart1 0 Garage 0 FMode 0 SMode 0");
		Assert.True (RestartCode.Cam);
		Assert.Equal (1, Time.timeScale);
		menu.RestartFreeMode ();
		Prefs ("Level 0 Main 0 Restart1 0 Garage 0 FMode 1 SMode 0");
		SetPrefs ("Level 5");
		Time.timeScale = 0;
		menu.Next ();
		Prefs ("Level 0");
		Assert.Equal (1, Time.timeScale);
		// Restart, RestartFreeMode and Next each load Environment once.
		Assert.Equal (3, Count ("Scene load: Environment"));
		menu.Main ();
		Prefs ("Restart 0");
	}

	[Fact]
	public void MainMenuAndGarageLeaveWithOneAdEach ()
	{
		Admob.Instance ().loadInterstitial ();
		var menu = Add<ButtonsCode> ();
		engine.Run (0);
		Set ("PausePannel FreeModePausePannel RCCMainCamera", true);
		Time.timeScale = 0;
		menu.MainMenu ();
		Assert.Contains ("AdMob showed", Log);
		On ("Load");
		Off ("PausePannel FreeModePausePannel RCCMainCamera N_Advanced");
		Prefs ("Main 1 Restart1 0 Garage 0 FMode 0 SMode 0 Level 0");
		Assert.Equal (1, Time.timeScale);
		menu.Garage ();
		On ("MLoad");
		Prefs ("Main 0 Restart1 0 Garage 1 FMode 0 SMode 0 Level 0");
		menu.MainMenu ();
		menu.Garage ();
		// Four exits load Environment four times, but AdMob shows only twice.
		Assert.Equal (2, Count ("AdMob showed"));
		Assert.Equal (4, Count ("Scene load: Environment"));
	}

	[Fact]
	public void FreeModeMenuPausesAndLeaves ()
	{
		HZInterstitialAd.Fetch ();
		var menu = Add<ButtonCode2> ();
		engine.Run (0);
		menu.Pause ();
		On ("PausePannel");
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("banner defaultBanner shown: IABBanner", Log);
		Assert.Contains ("Heyzap showed", Log);
		menu.Resume ();
		Off ("PausePannel");
		Assert.Equal (1, Time.timeScale);
		// A second pause after resuming shows no further interstitial.
		menu.Pause ();
		Assert.Equal (1, Count ("showed"));
		RestartCode.Cam = false;
		menu.Restart ();
		Assert.True (RestartCode.Cam);
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Scene load: FreeMode1", Log);
		Set ("LevelComplete", true);
		menu.Next ();
		Prefs ("Level 0 Restart 1");
		On ("LevelSelectionPannel");
		Off ("LevelComplete");
		menu.Main ();
		Prefs ("Restart 0");
		menu.MainMenu ();
		Assert.Contains ("banner defaultBanner removed", Log);
		Assert.Contains ("Scene load: GoToMainMenu", Log);
		menu.Garage ();
		Assert.Contains ("Scene load: GoToGarage", Log);
	}

	[Fact]
	public void CrashEndsTheRunWithOneAd ()
	{
		Vungle.MakeReady ();
		Admob.Instance ().loadInterstitial ();
		var crash = Add<GameOverCollider> ();
		engine.Run (0);
		Touch (crash, "OnTriggerEnter");
		Assert.Contains ("banner defaultBanner shown: IABBanner", Log);
		Assert.Contains ("Vungle showed", Log);
		Frozen (true);
		On ("GameOver");
		// A second crash shows no further ad.
		Touch (crash, "OnTriggerEnter");
		Assert.Equal (1, Count ("showed"));
	}

	[Fact]
	public void NoAdsOnceAdsAreBought ()
	{
		// ADS 1 marks ads as bought; every network and the native ad are made ready, so any
		// missing ad comes from this flag. The panels must still appear.
		SetPrefs ("ADS 1");
		Advertisement.MakeReady ();
		Vungle.MakeReady ();
		HZInterstitialAd.Fetch ();
		Admob.Instance ().loadInterstitial ();
		StartAppWrapper.loadAd ();
		AdLoader.Serve ("Bus", "Drive", new Texture2D ());
		var crash = Add<GameOverCollider> ();
		var end = Add<LevelComplete> ();
		Add<GoToGarage> ();
		Add<AppInstallAD> ();
		Set ("AdContainer GameOver1", false);
		engine.Run (0);
		Touch (crash, "OnTriggerEnter");
		Touch (end, "OnTriggerEnter");
		engine.Run (3.1f);
		// Seconds at -2 ends the timer on the next frame, the same value it reaches at game over.
		Add<GameTime> ("Clock").Seconds = -2;
		engine.Run (0);
		Add<ButtonsCode> ().Pause ();
		Assert.DoesNotContain ("showed", Log);
		Assert.DoesNotContain ("shown", Log);
		Assert.DoesNotContain ("native ad", Log);
		Off ("AdContainer");
		On ("GameOver GameOver1 LevelCompletePannel PausePannel N_Advanced");
		Assert.Contains ("Scene load: Garage", Log);
	}

	[Theory]
	[InlineData (0, "Unity Ads")]
	[InlineData (1, "Vungle")]
	[InlineData (2, "Heyzap")]
	[InlineData (3, "AdMob")]
	[InlineData (4, "StartApp")]
	public void PauseShowsTheFirstReadyNetworkOnly (int first, string network)
	{
		// Order of preference. Networks before `first` stay unready, so `network` is the first
		// ready one.
		var networks = new Action [] { Advertisement.MakeReady, Vungle.MakeReady, HZInterstitialAd.Fetch, Admob.Instance ().loadInterstitial, StartAppWrapper.loadAd };
		foreach (var ready in networks.Skip (first))
			ready ();
		var menu = Add<ButtonsCode> ();
		engine.Run (0);
		menu.Pause ();
		menu.Resume ();
		menu.Pause ();
		Assert.Contains ("[Ads] " + network + " showed", Log);
		Assert.Equal (1, Count ("showed"));
	}

	[Fact]
	public void PauseStopsTheTimerAndTheStopsUntilResumed ()
	{
		var timer = Add<GameTime> ("Clock");
		timer.Seconds = 100;
		var drop = Add<DropTrigger> ();
		var menu = Add<ButtonsCode> ();
		// 1.1 s covers one tick: 100 becomes 99.
		engine.Run (1.1f);
		Assert.Equal (99, timer.Seconds);
		drop.Drop ();
		menu.Pause ();
		// While paused, neither the timer nor the drop's sequence advances; BusDU stays still.
		engine.Run (5);
		Assert.Equal (99, timer.Seconds);
		Playing (null, "BusDU");
		menu.Resume ();
		// The drop resumes where it stopped, so BusDown plays 1 s after resuming.
		engine.Run (1.1f);
		Assert.Equal (98, timer.Seconds);
		Playing ("BusDown", "BusDU");
	}
}
