/*
 * Tests the menu scripts with the Play harness. Each test sets PlayerPrefs and part visibility,
 * calls a button method or steps the engine, then checks prefs, active parts and log lines. Scene
 * loads, banners, ads, opened URLs and quitting are seen only as log text. So timing is checked by
 * what has or hasn't been written after each engine step.
 */
using admob;

/// <summary>
/// Loading screens, the main menu, the driver's name, mode and level select.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void LoadingResetsProgressAndLoadsTheEnvironment ()
	{
		// The time scale starts at 0.5, so the test shows that loading restores it to 1.
		Time.timeScale = 0.5f;
		// Every progress key starts at a non-default value; loading must zero them all except
		// Main, which becomes 1.
		SetPrefs ("Level 4 Garage 1 Main 0 Restart1 1 FMode 1 SMode 1");
		Add<LoadingAssets> ();
		engine.Run (0);
		Assert.Equal (1, Time.timeScale);
		Prefs ("Level 0 Garage 0 Main 1 Restart1 0 FMode 0 SMode 0");
		// The first frame requests the async load, but "Loading complete" is only logged on the
		// following frame.
		Assert.Contains ("Scene load (async): Environment", Log);
		Assert.DoesNotContain ("Loading complete", Log);
		engine.Run (0);
		Assert.Contains ("Loading complete", Log);
	}

	[Theory]
	[InlineData (typeof (GoToGarage), "Garage", "Banner")]
	[InlineData (typeof (GoToMainMenu), "MainMenu", "IABBanner")]
	public void LoadingScreenShowsOneAdThenLoads (Type screen, string scene, string banner)
	{
		Admob.Instance ().loadInterstitial ();
		Add (screen);
		// Nothing ad-related is logged through 1.9 s; by 2.1 s the row's banner and one AdMob
		// interstitial have appeared, but no scene load yet.
		engine.Run (1.9f);
		Assert.DoesNotContain ("[Ads]", Log);
		engine.Run (0.2f);
		Assert.Contains ("banner defaultBanner shown: " + banner, Log);
		Assert.Contains ("AdMob showed", Log);
		Assert.DoesNotContain ("Scene load", Log);
		// One second later the banner is removed and the row's scene is loaded.
		engine.Run (1);
		Assert.Contains ("banner defaultBanner removed", Log);
		Assert.Contains ("Scene load: " + scene, Log);
	}

	[Fact]
	public void PlayStartsTheGarageFlow ()
	{
		// Main, Restart1, FMode and SMode start at 1 and Garage at 0; play must invert all five.
		SetPrefs ("Main 1 Restart1 1 Garage 0 FMode 1 SMode 1");
		var menu = Add<MainMenuCode> ();
		engine.Run (0);
		// The menu's first frame logs a banner removal.
		Assert.Contains ("banner defaultBanner removed", Log);
		menu.play ();
		Prefs ("Main 0 Restart1 0 Garage 1 FMode 0 SMode 0");
		Off ("MainMenu");
	}

	[Fact]
	public void SettingsPanelOpensAndCloses ()
	{
		var menu = Add<MainMenuCode> ();
		Set ("SettingPannel", false);
		menu.Setting ();
		On ("SettingPannel");
		menu.Back ();
		Off ("SettingPannel");
		// By the time Back returns, a banner removal has been logged.
		Assert.Contains ("banner defaultBanner removed", Log);
	}

	[Fact]
	public void SoundButtonsSwapAndMute ()
	{
		var menu = Add<MainMenuCode> ();
		var music = Add<Sound3> ().GetComponent<AudioSource> ();
		// SoundOn1 mutes: after one frame S is 1 and the music volume is 0; SoundOff1 restores S
		// to 0 and the volume to 1, again after one frame.
		menu.SoundOn1 ();
		engine.Run (0);
		Off ("SoundOn");
		On ("SoundOFF");
		Prefs ("S 1");
		Assert.Equal (0, music.volume);
		menu.SoundOff1 ();
		engine.Run (0);
		On ("SoundOn");
		Off ("SoundOFF");
		Prefs ("S 0");
		Assert.Equal (1, music.volume);
	}

	[Fact]
	public void BonusIsClaimedOnce ()
	{
		// With 100 points and no Bonus key, the first frame shows the panel; Claim adds 250 and
		// sets Bonus to 1, and the next frame hides the panel.
		SetPrefs ("P 100");
		var menu = Add<MainMenuCode> ();
		Set ("BonusPannel", false);
		engine.Run (0);
		On ("BonusPannel");
		menu.Claim ();
		Prefs ("P 350 Bonus 1");
		engine.Run (0);
		Off ("BonusPannel");
	}

	[Fact]
	public void ExitShowsOneAdThenQuitsOrStays ()
	{
		// Vungle and Unity Ads are both ready, yet the log must name Vungle.
		Vungle.MakeReady ();
		UnityEngine.Advertisements.Advertisement.MakeReady ();
		var menu = Add<MainMenuCode> ();
		Set ("ExitPannel", false);
		engine.Run (0);
		menu.Exit ();
		On ("ExitPannel");
		Assert.Contains ("Vungle showed", Log);
		menu.No ();
		Off ("ExitPannel");
		// A second Exit adds no ad: the log still holds a single "showed".
		menu.Exit ();
		Assert.Equal (1, Count ("showed"));
		menu.Yes ();
		// By the time Yes returns, the log holds three banner removals in total, plus Quit.
		Assert.Equal (3, Count ("banner defaultBanner removed"));
		Assert.Contains ("Quit", Log);
	}

	[Fact]
	public void LinksOpenTheirPages ()
	{
		var menu = Add<MainMenuCode> ();
		menu.RateUs ();
		menu.More ();
		menu.PrivacyPolicy ();
		menu.CarWashAds ();
		Add<ButtonsCode> ().QuardBike ();
		// Each URL must end a log line, because the expected text is the URL followed by a
		// newline.
		foreach (var url in new [] { "details?id=com.example.bus.driver.simulator", "dev?id=0000000000000000000", "https://privacy.example/privacy-policy/", "details?id=com.example.car.wash.station", "details?id=com.example.offroad.game" })
			Assert.Contains (url + Environment.NewLine, Log);
	}

	[Fact]
	public void DriverNameIsSavedAsTyped ()
	{
		// A saved name must appear on the first frame.
		PlayerPrefs.SetString ("ShowName", "Ann");
		var name = Add<GetandSetText2> ();
		Set ("DriverNameSecond DriverPannel", false);
		engine.Run (0);
		Assert.Equal ("Ann", name.ShowName.text);
		On ("DriverNameFirst");
		// An empty entry is saved as is: ShowName becomes empty and First1 becomes 1.
		name.DriverName.text = "";
		name.Enter ();
		Off ("DriverNamePannel");
		Prefs ("First1 1");
		Assert.Equal ("", PlayerPrefs.GetString ("ShowName"));
		Assert.Equal ("", name.ShowName.text);
		// The next frame swaps DriverNameFirst for DriverNameSecond.
		engine.Run (0);
		Off ("DriverNameFirst");
		On ("DriverNameSecond");
		Add<DriverNameAddition> ().Plus ();
		On ("DriverPannel");
		Add<DriverPannel> ();
		engine.Run (0);
		On ("DriverName");
		// DriverName shows while D1 is unset and hides one frame after D1 is set to 1.
		SetPrefs ("D1 1");
		engine.Run (0);
		Off ("DriverName");
	}

	[Fact]
	public void ModeSelectWritesTheModeKeys ()
	{
		var mode = Add<SelectMode> ();
		Add<SelectModeCheck> ();
		Add<FreeModeCheck> ();
		Add<GarageCheck> ();
		Set ("BlackPannel FreeModeLoading", false);
		// All six progress keys start non-zero; on the first frame the checker scripts show their
		// panels.
		SetPrefs ("Level 3 Restart1 1 Main 1 Garage 1 FMode 1 SMode 1");
		engine.Run (0);
		On ("SModePannel FMode GaragePannel");
		// FreeMode shows the loading parts and zeroes all six keys; the next frame the checkers
		// hide their panels.
		mode.FreeMode ();
		On ("BlackPannel FreeModeLoading");
		Prefs ("Level 0 Restart1 0 Main 0 Garage 0 FMode 0 SMode 0");
		engine.Run (0);
		Off ("SModePannel FMode GaragePannel");
		// LevelMode sets only Restart1 back to 1; Back then sets Garage to 1 and clears Restart1,
		// and the garage panel shows a frame later.
		mode.LevelMode ();
		Prefs ("Level 0 Restart1 1 Main 0 Garage 0 FMode 0 SMode 0");
		mode.Back ();
		Prefs ("Level 0 Restart1 0 Main 0 Garage 1 FMode 0 SMode 0");
		engine.Run (0);
		On ("GaragePannel");
	}

	[Fact]
	public void LevelSelectOpensEachLevelAfterLoading ()
	{
		// A leftover 2Level value is cleared to 0 on the first frame.
		SetPrefs ("2Level 5");
		var levels = Add<LevelCode2> ();
		engine.Run (0);
		Prefs ("2Level 0");
		for (int n = 1; n <= 20; n++) {
			Set ("L" + n + " LoadingPannel", false);
			Set ("Pannel", true);
			SetPrefs ("Restart1 1");
			// Level1 to Level20 are reached by name, each after visibility and Restart1 are reset,
			// so every call starts from the same state.
			levels.gameObject.SendMessage ("Level" + n, null);
			Prefs ("Restart1 0");
			On ("LoadingPannel");
			Off ("Pannel");
			// L{n} is still hidden at 1.9 s and shown by 2.1 s, when the Level pref becomes n and
			// the loading panel hides.
			engine.Run (1.9f);
			Off ("L" + n);
			engine.Run (0.2f);
			Prefs ("Level " + n);
			On ("L" + n);
			Off ("LoadingPannel");
		}
		Set ("SelectMode", false);
		Set ("Pannel", true);
		SetPrefs ("Restart1 1");
		// Back returns to mode select and clears both Level and Restart1.
		levels.Back ();
		Prefs ("Level 0 Restart1 0");
		On ("SelectMode");
		Off ("Pannel");
	}
}
