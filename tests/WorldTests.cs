/*
 * Tests world scripts through the Play harness. These include traffic lights stepped at 60 frames
 * a second, police and traffic stops, the three control layouts and cameras. Pedals, the horn,
 * trigger-driven scenery, the skybox, locks, the emissive wall, frame-rate and event-system setup,
 * and simple movers are covered too. Each test wires a script to named parts, steps it or sends it
 * a trigger, then checks active flags, component states, static fields or log lines.
 */
using UnityEngine.EventSystems;

/// <summary>
/// Traffic, cameras, controls, world triggers, the light wall and the small per-frame scripts.
/// </summary>
public class WorldTests : Play
{
	[Theory]
	[InlineData (typeof (TrafficRules))]
	[InlineData (typeof (TrafficRules2))]
	public void TrafficLightCycles (Type rules)
	{
		const float f = 1f / 60;
		Set ("Red RedCollider Yellow Green T2 L", false);
		Add (rules);
		// Red with its collider through 2 s, yellow alone at 3.5 s, green at 5 s.
		engine.Run (2, f);
		On ("Red RedCollider");
		Off ("Yellow Green");
		engine.Run (1.5f, f);
		Off ("Red RedCollider Green");
		On ("Yellow");
		engine.Run (1.5f, f);
		Off ("Yellow");
		On ("Green");
		// At green only TrafficRules shows L; both variants hide T2.
		Assert.Equal (rules == typeof (TrafficRules), Part ("L").activeSelf);
		Off ("T2");
		// Red again at 10.5 s, and still at 12.5 s.
		foreach (var t in new [] { 5.5f, 2 }) {
			engine.Run (t, f);
			// Each time red returns, T2 shows and T1 and Green are hidden.
			On ("Red RedCollider T2");
			Off ("T1 Green");
		}
	}

	[Fact]
	public void SingleLightsTurnGreenThenRed ()
	{
		Set ("Green Red RedCollider", false);
		Add<TrafficRulesY> ();
		// TrafficRulesY swaps yellow for green by 1.1 s.
		engine.Run (1.1f);
		Off ("Yellow");
		On ("Green");
		Set ("Yellow", true);
		Add<TrafficRulesG> ();
		// TrafficRulesG clears TrafficRulesY.Y and hides yellow on its first frame, keeps green
		// through 5.8 s, and switches to red with its collider by 6.1 s.
		engine.Run (0);
		Assert.False (TrafficRulesY.Y);
		Off ("Yellow");
		engine.Run (5.8f);
		On ("Green");
		Off ("Red");
		engine.Run (0.3f);
		On ("Red RedCollider");
		Off ("Green");
		Part ("Bus").GetComponent<Rigidbody> ().isKinematic = true;
		// The button unfreezes the bus body and hides its own panel.
		Add<TrafficRulesButton> ().TrafficLight ();
		Assert.False (Part ("Bus").GetComponent<Rigidbody> ().isKinematic);
		Off ("thisPannel");
	}

	/// <summary>
	/// The result is true only when the spline and all four W animators match the flag; any mix
	/// gives false.
	/// </summary>
	bool Moving (bool running) => Spline == running && "W1 W2 W3 W4".Split (' ').All (w => Part (w).GetComponent<Animator> ().enabled == running);

	[Fact]
	public void PoliceStopFreezesTheBusAndTraffic ()
	{
		var stop = Add<StopTraffic> ();
		Set ("Message CarCamera", false);
		engine.Run (0);
		// Staying in the police stop freezes the bus, swaps to CarCamera and halts traffic; the
		// message shows one frame later.
		Touch (stop, "OnTriggerStay");
		Frozen (true);
		On ("CarCamera");
		Off ("FrontCamera RccMainCamera Message");
		Assert.True (Moving (false));
		engine.Run (0);
		On ("Message");
		// MessageOff releases the bus, returns to RccMainCamera and sets RestartCode.Cam.
		stop.MessageOff ();
		Frozen (false);
		Off ("Message CarCamera");
		On ("RccMainCamera");
		Assert.True (RestartCode.Cam);
		// A second stay no longer freezes the bus.
		Touch (stop, "OnTriggerStay");
		Frozen (false);
		Touch (stop, "OnTriggerExit");
		// After the exit, traffic stays halted at 4.9 s and moves again by 5.1 s.
		engine.Run (4.9f);
		Assert.True (Moving (false));
		engine.Run (0.2f);
		Assert.True (Moving (true));
		// BusControl halts traffic while the Player tag is inside its trigger and restarts it on
		// exit.
		var bus = Add<BusControl> ();
		Touch (bus, "OnTriggerEnter");
		Assert.True (Moving (false));
		Touch (bus, "OnTriggerExit");
		Assert.True (Moving (true));
	}

	[Fact]
	public void SettingCyclesThreeLayouts ()
	{
		// The CheckCam flags start false and the orbit camera on, so the first layout is seen to
		// flip each of them.
		TriggerPick.CheckCam = TriggerPick2Pick.CheckCam = TriggerPick3Pick.CheckCam = false;
		RCCCamManager.useOrbitCamera = true;
		var set = Add<SettingScript> ();
		var car = Part ("Truck1").GetComponent<RCCCarControllerV2> ();
		// Two rounds show that the three layouts wrap: the fourth Setting call repeats the first.
		for (int round = 0; round < 2; round++) {
			set.Setting ();
			Assert.True (TriggerPick.CheckCam && TriggerPick2Pick.CheckCam && TriggerPick3Pick.CheckCam);
			// Layout one uses the steering wheel, shows N2, hides KMH and N1, and makes a banner
			// removal the last log line.
			Assert.False (RCCCamManager.useOrbitCamera || RestartCode.Cam || Image ("KMH") || Image ("N1"));
			Assert.False (Part ("KLabel").GetComponent<Text> ().enabled);
			Assert.True (Image ("N2") && car.steeringWheelControl && !car.useAccelerometerForSteer);
			On ("T");
			Off ("S B");
			Assert.EndsWith ("banner defaultBanner removed" + Environment.NewLine, Log);
			set.Setting ();
			// Layout two uses accelerometer steering, shows the speed gauge and N1, and shows the
			// banner at the top centre.
			Assert.True (Image ("KMH") && Image ("N1") && !Image ("N2") && Part ("KLabel").GetComponent<Text> ().enabled);
			Assert.True (!car.steeringWheelControl && car.useAccelerometerForSteer && !RestartCode.Cam);
			Off ("Needle TruckFront MapCamera FrontCamera BackCamera S T");
			On ("RccMainCamera B");
			Assert.EndsWith ("banner defaultBanner shown: Banner, TOP_CENTER" + Environment.NewLine, Log);
			// RccMainCamera is hidden before layout three, so the next check shows that this
			// layout turns it back on.
			Set ("RccMainCamera", false);
			set.Setting ();
			// Layout three uses neither wheel nor tilt steering, sets RestartCode.Cam and shows S.
			Assert.True (RestartCode.Cam && !car.steeringWheelControl && !car.useAccelerometerForSteer);
			On ("S RccMainCamera");
			Off ("T B");
		}
	}

	[Fact]
	public void CamerasFollowTheirFlagAndTriggers ()
	{
		Add<CameraFront> ();
		// The FrontCam flag drives TruckFront, BackCamera and MapCamera on each frame, in both
		// directions.
		CameraFront.FrontCam = true;
		engine.Run (0);
		On ("TruckFront BackCamera MapCamera");
		CameraFront.FrontCam = false;
		engine.Run (0);
		Off ("TruckFront BackCamera MapCamera");
		var camera = Part ("RccMainCamera").GetComponent<Camera> ();
		// These triggers react only to Player: Increases sets the far clip to 500, a Human1
		// Decreases leaves it, and a Player Decreases sets 350.
		Touch (Add<CameraFarIncreases> (), "OnTriggerStay");
		Assert.Equal (500, camera.farClipPlane);
		Touch (Add<CameraFarDecreases> (), "OnTriggerStay", "Human1");
		Assert.Equal (500, camera.farClipPlane);
		Touch (Add<CameraFarDecreases> (), "OnTriggerStay");
		Assert.Equal (350, camera.farClipPlane);
		Add<CameraPosition> ();
		engine.Run (0);
		// CameraPosition places Camera at (7, 0.75, 0) on its first frame.
		Assert.Equal (new Vector3 (7, 0.75f, 0), Part ("Camera").transform.position);
	}

	[Fact]
	public void DrivingControlsSwitch ()
	{
		var gear = Add<ForwardReverse> ();
		// For both D/R method pairs, reverse shows RON and only the brake image, and drive shows
		// DON and only the gas image.
		foreach (var (drive, reverse) in new (Action, Action) [] { (gear.D1On, gear.R1On), (gear.D1On1, gear.R1On2) }) {
			reverse ();
			Off ("DON");
			On ("RON");
			Assert.True (!Image ("Gas") && Image ("Brake"));
			drive ();
			On ("DON");
			Off ("RON");
			Assert.True (Image ("Gas") && !Image ("Brake"));
		}
		var pedal = Add<BrakeAnim> ();
		// Gas1 and Gas2 play different clips on GasAnim1.
		pedal.Gas1 ();
		Playing ("Brake2Anim", "GasAnim1");
		pedal.Gas2 ();
		Playing ("BrakeAnim", "GasAnim1");
		var horn = Add<Horn> ();
		Set ("HornAudioSource", false);
		// HornOff shows the horn source, which stays through 1.1 s and hides by 1.3 s; HornOff
		// followed at once by HornOn hides it immediately.
		horn.HornOff ();
		On ("HornAudioSource");
		engine.Run (1.1f);
		On ("HornAudioSource");
		engine.Run (0.2f);
		Off ("HornAudioSource");
		horn.HornOff ();
		horn.HornOn ();
		Off ("HornAudioSource");
		var race = Add<RaceButtonAnim> ();
		// Trigger hides the five bus parts and NOTrigger shows them again.
		race.Trigger ();
		Off ("Bus1 Bus2 Bus3 Bus4 Bus5");
		race.NOTrigger ();
		On ("Bus1 Bus2 Bus3 Bus4 Bus5");
	}

	[Theory]
	[InlineData (typeof (ActiveBus), "Bus", true)]
	[InlineData (typeof (Env1), "JungleTrack", true)]
	[InlineData (typeof (StonesActive), "Stones", true)]
	[InlineData (typeof (JungleTrackOff), "Jungle1", false)]
	[InlineData (typeof (DestroyEnv1), "Arrow15_1 Arrow15_2 Arrow1 Arrow2", false)]
	[InlineData (typeof (snowJungle), "Arrow1 Arrow2 Env1", false)]
	public void WorldTriggerSwitchesItsObjects (Type type, string parts, bool on)
	{
		var trigger = Add (type);
		// The parts start opposite to the expected state; a Human1 touch leaves them as they are,
		// and a Player touch switches them.
		Set (parts, !on);
		Touch (trigger, "OnTriggerEnter", "Human1");
		Assert.All (parts.Split (' '), p => Assert.Equal (!on, Part (p).activeSelf));
		Touch (trigger, "OnTriggerEnter");
		Assert.All (parts.Split (' '), p => Assert.Equal (on, Part (p).activeSelf));
	}

	[Fact]
	public void WorldTriggersSetSkyLockAndPause ()
	{
		var sky = Add<Sky1> ();
		Touch (sky, "OnTriggerEnter");
		// Add fills each null Material field with a new Material, so Same checks that the skybox
		// is exactly the script's city field.
		Assert.Same (sky.city, RenderSettings.skybox);
		Touch (Add<PlayerPref9> (), "OnTriggerEnter");
		// PlayerPref9 sets Lock10 to 1.
		Prefs ("Lock10 1");
		var sign = Add<STvsLT> ();
		Set ("Pannel1", false);
		// The sign pauses the game at time scale 0, shows Pannel1 and disables its own collider;
		// Continue restores 1 and hides the panel.
		Touch (sign, "OnTriggerEnter");
		Assert.Equal (0, Time.timeScale);
		On ("Pannel1");
		Assert.False (sign.GetComponent<BoxCollider> ().enabled);
		sign.Continue ();
		Assert.Equal (1, Time.timeScale);
		Off ("Pannel1");
	}

	[Fact]
	public void SceneStartSetsSkyAndObjects ()
	{
		var sky = Add<SkyON> ();
		Add<BusEnv1Start> ();
		Add<T1> ();
		Add<f1> ();
		// Env1 and t start hidden; on the first frame the start scripts show them, hide F and set
		// the skybox to the city material.
		Set ("Env1 t", false);
		engine.Run (0);
		Assert.Same (sky.city, RenderSettings.skybox);
		On ("Env1 t");
		Off ("F");
	}

	[Fact]
	public void LightWallGlowsOnL ()
	{
		var wall = Add<LightWall> ().GetComponent<Renderer> ().material;
		engine.Run (0);
		engine.Press (KeyCode.L);
		// Pressing L changes nothing until the next frame runs; then red reaches about 1.8248,
		// blue equals red, and that red value is logged.
		Assert.Equal (0, wall.GetColor ("_EmissionColor").r);
		engine.Run (0);
		var glow = wall.GetColor ("_EmissionColor");
		Assert.Equal (1.8248, glow.r, 3);
		Assert.Equal (glow.r, glow.b);
		Assert.Contains ("DynamicGI: LightWall emits " + glow.r, Log);
	}

	[Fact]
	public void FrameRateAndEventSystem ()
	{
		QualitySettings.vSyncCount = 1;
		// FPSCap turns vSync off and applies rate on each frame, so changing rate from 30 to 60
		// takes effect on the next Run.
		var cap = Add<FPSCap> ();
		cap.rate = 30;
		engine.Run (0);
		Assert.Equal (0, QualitySettings.vSyncCount);
		Assert.Equal (30, Application.targetFrameRate);
		cap.rate = 60;
		engine.Run (0);
		Assert.Equal (60, Application.targetFrameRate);
		var existing = new GameObject ("Existing");
		existing.AddComponent<EventSystem> ();
		// While an active EventSystem exists, the checker creates no input module.
		Add<EventSystemChecker> ();
		Assert.Null (UnityEngine.Object.FindObjectOfType<StandaloneInputModule> ());
		existing.SetActive (false);
		// The separate part name puts the second checker on a new object; without it, Add would
		// reuse the EventSystemChecker object.
		Add<EventSystemChecker> ("Checker");
		// With the first system inactive, the checker creates one object carrying an EventSystem,
		// a TouchInputModule and a StandaloneInputModule with forceModuleActive set.
		var input = UnityEngine.Object.FindObjectOfType<StandaloneInputModule> ();
		Assert.True (input.forceModuleActive);
		Assert.NotNull (input.GetComponent<EventSystem> ());
		Assert.NotNull (input.GetComponent<TouchInputModule> ());
	}

	[Fact]
	public void TextTypesAndThingsMove ()
	{
		var text = Add<TextArray> ().GetComponent<Text> ();
		text.text = "Go";
		var bus = Add<BusMove> ();
		var wheel = Add<T_Rotation> ();
		// TextArray leaves "Go" unchanged through 0.1 s, shows "G" for the next two frames, and
		// the full text on the third.
		engine.Run (0.1f);
		Assert.Equal ("Go", text.text);
		engine.Run (0);
		Assert.Equal ("G", text.text);
		engine.Run (0);
		Assert.Equal ("G", text.text);
		engine.Run (0);
		Assert.Equal ("Go", text.text);
		// After these runs BusMove must reach x = 24 (150 × 0.16) and T_Rotation must reach z =
		// -24.
		Assert.Equal (150 * 0.16, bus.transform.position.x, 3);
		Assert.Equal (-150 * 0.16, wheel.transform.localEulerAngles.z, 3);
	}
}
