/*
 * Tests a level's lifecycle through the Play harness. Each test adds game scripts whose public
 * fields Play wires to parts of the same name, then steps the engine in seconds. It then checks
 * which parts are active, whether the bus is frozen, the PlayerPrefs values, and the ad lines in
 * the captured console log. Starting the engine, bus placement per level, free mode, the
 * countdown, the finish line and moving on to the next level are each covered. Tests run one at a
 * time, because Play disables parallelization and redirects Console output to a per-test log.
 */
using Heyzap;
using UnityEngine.Advertisements;

/// <summary>
/// Starting a level, its timer, its completion and the next level.
/// </summary>
public class LevelTests : Play
{
	[Fact]
	public void StartEngineHandsTheBusToThePlayer ()
	{
		// These parts start hidden, so the later On checks show that StartEngine turns them on
		// rather than relying on Part's default active state.
		Set ("T1 Start_Engine GameTime Hand FrontHand LevelPoints", false);
		Set (string.Join (" ", Hud), false);
		Add<LevelPannel> ();
		var panel = Add<LevelPannelScrpt> ();
		// The sound is disabled and the bus frozen (kinematic, controller off), so the checks
		// after StartEngine show that it reverses each of these.
		Part ("LevelSound").GetComponent<AudioSource> ().enabled = false;
		Part ("Bus").GetComponent<Rigidbody> ().isKinematic = true;
		Part ("Bus").GetComponent<RCCCarControllerV2> ().enabled = false;
		Part ("Gas").GetComponent<Image> ().enabled = false;
		// A zero-second frame lets the panel's start-up run, which must show T1.
		engine.Run (0);
		On ("T1");
		panel.Next ();
		On ("Start_Engine");
		// Next must both show Start_Engine and hide LevelSubPannel.
		Off ("LevelSubPannel");
		panel.StartEngine ();
		Assert.True (Part ("LevelSound").GetComponent<AudioSource> ().enabled);
		// Frozen(false) checks both halves: the Rigidbody is no longer kinematic and
		// RCCCarControllerV2 is enabled.
		Frozen (false);
		Assert.True (Image ("Gas"));
		On (Hud);
		On ("GameTime Hand FrontHand LevelPoints");
		Off ("LevelPannel");
	}

	[Theory]
	[InlineData (typeof (Level1BusPosition), 2002.83f, 2697.03f, -1044.24f, 180)]
	[InlineData (typeof (Level2BusPosition), 1852.9f, 2697.47f, -1161.06f, -90)]
	[InlineData (typeof (Level3BusPosition), 1947.9f, 2697.03f, -1353f, 90)]
	[InlineData (typeof (Level4BusPosition), 1638, 2697, -1150, 90)]
	[InlineData (typeof (Level5BusPosition), 1867, 2697.03f, -954.64f, 90)]
	[InlineData (typeof (Level6BusPosition), -540.1f, 2738.94f, -64.89f, 97.61f)]
	[InlineData (typeof (Level7BusPosition), -366.6f, 2738.94f, -333.72f, 97.61f)]
	[InlineData (typeof (Level8BusPosition), -447.79f, 2738.94f, -104f, -174.1f)]
	[InlineData (typeof (Level9BusPosition), -300.2f, 2738.9f, -25.6f, -174.1f)]
	[InlineData (typeof (Level10BusPosition), -97.38f, 2738.9f, -536f, 7)]
	[InlineData (typeof (Level11BusPosition), -1632.67f, 2734.74f, -1541.12f, 100.33f)]
	[InlineData (typeof (Level12BusPosition), -908.22f, 2781.72f, -2725.85f, -91.4f)]
	[InlineData (typeof (Level13BusPosition), -859.8f, 2781.72f, -2871.2f, -91.4f)]
	[InlineData (typeof (Level14BusPosition), -1485.89f, 2781.72f, -2619.28f, 91.78f)]
	[InlineData (typeof (Level15BusPosition), 1512, 2697.03f, -954.64f, 90)]
	public void BusStartsAtItsLevel (Type level, float x, float y, float z, float yaw)
	{
		// Each row's script must place Bus on its first frame; for example, Level1BusPosition puts
		// it at (2002.83, 2697.03, -1044.24) facing yaw 180.
		Add (level);
		engine.Run (0);
		Assert.Equal (new Vector3 (x, y, z), Part ("Bus").transform.position);
		// Only yaw may be non-zero; pitch and roll must stay 0.
		Assert.Equal (new Vector3 (0, yaw, 0), Part ("Bus").transform.localEulerAngles);
	}

	[Fact]
	public void FreeModePlacesTheBusWithItsControls ()
	{
		Set ("PauseFreeMode Gas Right Left HandBrake D R Camera Control Location RccMainCamera", false);
		Part ("Bus").GetComponent<Rigidbody> ().isKinematic = true;
		Part ("Bus").GetComponent<RCCCarControllerV2> ().enabled = false;
		Add<FreeMode> ();
		engine.Run (0);
		// Free mode uses the same spot and yaw 90 as the Level3BusPosition row.
		Assert.Equal (new Vector3 (1947.9f, 2697.03f, -1353f), Part ("Bus").transform.position);
		Assert.Equal (new Vector3 (0, 90, 0), Part ("Bus").transform.localEulerAngles);
		Frozen (false);
		On ("PauseFreeMode Gas Right Left HandBrake D R Camera Control Location RccMainCamera");
	}

	[Fact]
	public void TimerCountsDownToGameOver ()
	{
		// Only Heyzap and Unity Ads are made ready, and the log must name Heyzap as the one shown.
		HZInterstitialAd.Fetch ();
		Advertisement.MakeReady ();
		var timer = Add<GameTime> ();
		Set ("GameOver1", false);
		// After 1.1 s the label reads 00:05 while Seconds is already 4; the test asserts both
		// values together.
		engine.Run (1.1f);
		Assert.Equal ("00:05", timer.TimeR.text);
		Assert.Equal (4, timer.Seconds);
		// At 6.8 s in total the game is not yet over and no ad has shown.
		engine.Run (5.7f);
		Off ("GameOver1");
		Assert.DoesNotContain ("showed", Log);
		// By 7.2 s Seconds reaches -2, GameOver1 shows, PlayerObject is frozen and the time scale
		// is 0.
		engine.Run (0.4f);
		Assert.Equal (-2, timer.Seconds);
		On ("GameOver1");
		Off ("N_Advanced");
		Frozen (true, "PlayerObject");
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("Heyzap showed", Log);
		// Three more seconds bring no second ad and leave Seconds at -2, so the game-over path
		// runs once.
		engine.Run (3);
		Assert.Equal (1, Count ("showed"));
		Assert.Equal (-2, timer.Seconds);
	}

	[Fact]
	public void FinishLineAwardsPointsAndShowsThePanel ()
	{
		Advertisement.MakeReady ();
		Vungle.MakeReady ();
		// Starting from 300 points, crossing the line must leave 420, which means 120 are added.
		SetPrefs ("P 300");
		var end = Add<LevelComplete> ();
		Set ("NT EndCamera LevelCompletePannel", false);
		engine.Run (0);
		// Touch uses its default Player tag here.
		Touch (end, "OnTriggerEnter");
		Prefs ("P 420");
		// Crossing shows NT and EndCamera, hides NF, the driving cameras, the timer and the HUD,
		// and disables the finish line's own collider.
		On ("NT EndCamera");
		Off ("NF RccMainCamera GameTime FrontCamera BusFront Hand FrontHand LevelPoints");
		Off (Hud);
		Assert.False (Image ("Gas"));
		Assert.False (end.GetComponent<BoxCollider> ().enabled);
		Frozen (true);
		// The panel stays hidden through 2.9 s and appears by 3.1 s, together with exactly one
		// Unity Ads interstitial.
		engine.Run (2.9f);
		Off ("LevelCompletePannel");
		Assert.DoesNotContain ("showed", Log);
		engine.Run (0.2f);
		On ("LevelCompletePannel");
		Off ("N_Advanced");
		Assert.Contains ("Unity Ads showed", Log);
		Assert.Equal (1, Count ("showed"));
		// At 5.1 s EndCamera and Level are both hidden.
		engine.Run (2);
		Off ("EndCamera Level");
	}

	[Fact]
	public void NextShowsTheFollowingLevel ()
	{
		var next = Add<NextCode> ();
		for (int k = 1; k <= 20; k++) {
			// Wraps the last level back to the first: k = 5 gives 6, and k = 20 gives 20 % 20 + 1
			// = 1.
			int to = k % 20 + 1;
			// The current level is shown and the next hidden before the call, so the checks prove
			// that N{k} swaps them.
			Set ("Lev" + k + " BusCamera MapCamera BackCamera LevelCompletePannel", true);
			Set ("Lev" + to + " RccMainCamera N_Advanced", false);
			SetPrefs ("Level " + k);
			// SendMessage reaches the per-level methods N1 to N20 by name.
			next.gameObject.SendMessage ("N" + k, null);
			Off ("Lev" + k + " BusCamera LevelCompletePannel");
			On ("Lev" + to + " RccMainCamera N_Advanced");
			// Each N{k} resets the Level pref to 0, whatever k was stored.
			Prefs ("Level 0");
			// Only levels 1 and 10 leave MapCamera and BackCamera active; every other N{k} hides
			// both.
			Assert.Equal (k == 1 || k == 10, Part ("MapCamera").activeSelf);
			Assert.Equal (k == 1 || k == 10, Part ("BackCamera").activeSelf);
		}
		engine.Run (0.3f);
	}
}
