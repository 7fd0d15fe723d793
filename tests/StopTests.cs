/// <summary>
/// The handbrake, the pick-up stops and the drop-off stop, and the rules that they rest on: the
/// handbrake flag and the passengers' tags.
/// </summary>
public class StopTests : Play
{
	/// <summary>
	/// The pick, handbrake and camera flags are statics that outlive a test. Play disables parallel
	/// runs, so resetting them here gives each test the same start: no pick, H2 and H3 clear, and
	/// every PickBrake set.
	/// </summary>
	public StopTests ()
	{
		TriggerPick.pick = TriggerPick2Pick.pick = TriggerPick3Pick.pick = false;
		HandBrake.H2 = HandBrake.H3 = CameraFront.FrontCam = false;
		TriggerPick.PickBrake = TriggerPick2Pick.PickBrake = TriggerPick3Pick.PickBrake = DropTrigger.PickBrake = TriggerPickLevel5.PickBrake = true;
		// Buttons, the drop trigger and the dummy passenger start hidden, so the On checks prove
		// that the code under test shows them.
		Set ("PickButton PickPassenger DropButton DropPassenger DropTrigger DummyMan TruckPark", false);
	}

	/// <summary>
	/// The order is TriggerPick, DropTrigger, TriggerPickLevel5, TriggerPick2Pick,
	/// TriggerPick3Pick; the expected arrays below depend on it.
	/// </summary>
	bool [] Brakes => new [] { TriggerPick.PickBrake, DropTrigger.PickBrake, TriggerPickLevel5.PickBrake, TriggerPick2Pick.PickBrake, TriggerPick3Pick.PickBrake };

	/// <summary>
	/// The first three seconds after a pick or a drop: the bus kneels at 1 s, the doors open at 2 s.
	/// </summary>
	void KneelAndOpen ()
	{
		engine.Run (1.05f);
		Playing ("BusDown", "BusDU");
		engine.Run (1);
		Playing ("DoorOpen", Doors);
		engine.Run (1);
	}

	[Fact]
	public void HandbrakeSetsAndClearsTheStops ()
	{
		// With H2 and H3 clear, Trigger clears only the first three flags; with both set, it
		// clears all five. NOTrigger mirrors this by setting them.
		var brake = Add<HandBrake> ();
		brake.Trigger ();
		Assert.Equal (new [] { false, false, false, true, true }, Brakes);
		HandBrake.H2 = HandBrake.H3 = true;
		brake.Trigger ();
		Assert.All (Brakes, Assert.False);
		HandBrake.H2 = HandBrake.H3 = false;
		brake.NOTrigger ();
		Assert.Equal (new [] { true, true, true, false, false }, Brakes);
		HandBrake.H2 = HandBrake.H3 = true;
		brake.NOTrigger ();
		Assert.All (Brakes, Assert.True);
	}

	[Fact]
	public void FirstStopPicksUpThePassenger ()
	{
		// CheckCam is set here and must read false once the pick sequence ends.
		TriggerPick.CheckCam = true;
		var stop = Add<TriggerPick> ();
		var door = Add<TriggerPick1> ();
		engine.Run (0);
		Touch (stop, "OnTriggerStay");
		On ("PickButton PickPassenger");
		stop.Pick ();
		Off ("PickButton PickPassenger Brake RccMainCamera GameTime BusFront TriggerParticle");
		Off (Hud);
		On ("BusFrontCameraPick");
		// Pick turns off the gas and brake images, the traffic spline and the trigger collider.
		Assert.False (Image ("Gas") || Image ("Brake") || Spline || Part ("TriggerCollider").GetComponent<BoxCollider> ().enabled);
		Frozen (true);
		KneelAndOpen ();
		// At 3 s the passenger's path follower starts and its walk animation plays.
		Assert.True (Part ("Man").GetComponent<Traffic> ().enabled);
		Playing ("walk", "Man");
		// The door trigger reacts to the Human1 tag and sets HandBrake.H2 at once.
		Touch (door, "OnTriggerEnter", "Human1");
		Assert.True (HandBrake.H2);
		engine.Run (0);
		Playing ("DoorClose", Doors);
		Off ("Man");
		On ("DummyMan");
		// One frame after boarding, the doors close; 1.05 s later the bus rises but stays frozen
		// for one more second.
		engine.Run (1.05f);
		Playing ("BusUp", "BusDU");
		Frozen (true);
		engine.Run (1);
		Frozen (false);
		On (Hud);
		On ("GameTime RccMainCamera DropTrigger");
		Off ("Needle BusFrontCameraPick");
		Assert.True (Spline && Image ("Gas"));
		// FrontCam turns on only 0.1 s after the bus is released.
		Assert.False (CameraFront.FrontCam);
		engine.Run (0.1f);
		Assert.True (CameraFront.FrontCam);
		Assert.False (TriggerPick.CheckCam);
	}

	[Theory]
	[InlineData (typeof (TriggerPick2Pick), typeof (TriggerPick2), "Human2", 1)]
	[InlineData (typeof (TriggerPick3Pick), typeof (TriggerPickLast), "Human3", 3)]
	public void LaterStopsPickUpTheirPassenger (Type stopType, Type doorType, string human, float appears)
	{
		TriggerPick2Pick.CheckCam = TriggerPick3Pick.CheckCam = true;
		var stop = Add (stopType);
		var door = Add (doorType);
		Set ("Man", false);
		// Man stays hidden until the row's time (1 s for the second stop, 3 s for the third),
		// checked 0.1 s before and after.
		engine.Run (appears - 0.1f);
		Off ("Man");
		engine.Run (0.2f);
		On ("Man");
		Touch (stop, "OnTriggerStay");
		On ("PickButton PickPassenger");
		stop.gameObject.SendMessage ("Pick", null);
		Frozen (true);
		engine.Run (3.05f);
		Playing ("walk", "Man");
		// After the 3.05 s run, the log must hold a line naming the stop's type with no t4 method.
		Assert.Contains (stopType.Name + " has no method t4", Log);
		Touch (door, "OnTriggerEnter", human);
		engine.Run (0);
		Off ("Man");
		On ("DummyMan");
		engine.Run (2.05f);
		Frozen (false);
		On ("DropTrigger");
		Assert.False (CameraFront.FrontCam);
		engine.Run (0.1f);
		Assert.True (CameraFront.FrontCam);
		// Only the second stop sets HandBrake.H3; the third leaves it clear.
		Assert.Equal (human == "Human2", HandBrake.H3);
	}

	[Fact]
	public void ThreePassengersBoardOnTimers ()
	{
		var stop = Add<TriggerPickLevel5> ();
		Set ("BusCharacter1 BusCharacter2 BusCharacter3 BusCharacter4 BusCharacter5 DummyMan1 DummyMan3 DummyFemale", false);
		Touch (stop, "OnTriggerStay");
		On ("PickButton PickPassenger");
		// Level 5's pick shows five bus characters and hides the five doors and the front camera.
		stop.Pick ();
		On ("BusCharacter1 BusCharacter2 BusCharacter3 BusCharacter4 BusCharacter5 BusFrontCameraPick");
		Off ("Door1 Door2 Door3 Door4 Door5 PickButton PickPassenger FrontCamera");
		Off (Hud);
		Frozen (true);
		KneelAndOpen ();
		Playing ("walk", "Man1", "Man3", "Female");
		Assert.True (Part ("Female").GetComponent<Traffic> ().enabled);
		// Man3 boards by 10 s in total, and Man1 and Female by 13 s, when the doors close; the bus
		// rises at 14 s and is free at 15 s.
		engine.Run (7);
		Off ("Man3");
		On ("DummyMan3 Man1");
		engine.Run (3);
		Playing ("DoorClose", Doors);
		Off ("Man1 Female");
		On ("DummyMan1 DummyFemale");
		engine.Run (1);
		Playing ("BusUp", "BusDU");
		engine.Run (1);
		Frozen (false);
		On (Hud);
		On ("Door1 Door2 Door3 Door4 Door5 DropTrigger RccMainCamera GameTime");
		Off ("BusCharacter1 BusCharacter2 BusCharacter3 BusCharacter4 BusCharacter5 BusFrontCameraPick");
	}

	[Fact]
	public void DropOffLetsThePassengerOut ()
	{
		var drop = Add<DropTrigger> ();
		Touch (drop, "OnTriggerStay");
		On ("DropButton DropPassenger");
		drop.Drop ();
		Off ("DropButton DropPassenger RccMainCamera GameTime TriggerParticle");
		Off (Hud);
		Assert.False (Spline || Part ("TriggerCollider").GetComponent<BoxCollider> ().enabled);
		Frozen (true);
		KneelAndOpen ();
		// For a drop, at the 3 s mark Man is hidden and DummyMan shown.
		Off ("Man");
		On ("DummyMan");
		// The doors close by 7 s, the bus rises by 8 s and is released at 9 s, which also shows
		// TruckPark.
		engine.Run (4);
		Playing ("DoorClose", Doors);
		engine.Run (1);
		Playing ("BusUp", "BusDU");
		Frozen (true);
		engine.Run (1);
		Frozen (false);
		On (Hud);
		On ("TruckPark RccMainCamera GameTime");
		Off ("DummyMan BusFrontCameraPick");
		Assert.True (Spline);
	}

	[Fact]
	public void StopButtonsNeedTheHandbrake ()
	{
		var stops = new MonoBehaviour [] { Add<TriggerPick> (), Add<TriggerPick2Pick> (), Add<TriggerPick3Pick> (), Add<TriggerPickLevel5> (), Add<DropTrigger> () };
		HandBrake.H2 = HandBrake.H3 = true;
		// With both H flags set, Trigger clears every PickBrake, so staying in any of the five
		// stops shows neither button.
		Add<HandBrake> ().Trigger ();
		foreach (var s in stops)
			Touch (s, "OnTriggerStay");
		Off ("PickButton PickPassenger DropButton DropPassenger");
		// With both flags still set, NOTrigger restores all five; each of the three pick stops
		// then shows its buttons on stay and hides them on exit.
		Add<HandBrake> ().NOTrigger ();
		foreach (var s in stops.Take (3)) {
			Touch (s, "OnTriggerStay");
			On ("PickButton PickPassenger");
			Touch (s, "OnTriggerExit");
			Off ("PickButton PickPassenger");
		}
		// Each exit cleared its own stop's flag, leaving DropTrigger and TriggerPickLevel5 set.
		Assert.Equal (new [] { false, true, true, false, false }, Brakes);
	}

	[Fact]
	public void OnlyTheRightTagTriggers ()
	{
		var stops = new MonoBehaviour [] { Add<TriggerPick> (), Add<TriggerPick2Pick> (), Add<TriggerPick3Pick> (), Add<TriggerPickLevel5> (), Add<DropTrigger> () };
		// Every stop, finish, game-over and traffic trigger receives all three messages tagged
		// Human1, and none may react.
		foreach (var s in stops.Append (Add<LevelComplete> ()).Append (Add<GameOverCollider> ()).Append (Add<StopTraffic> ()))
			foreach (var m in new [] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" })
				Touch (s, m, "Human1");
		// Each door trigger gets a tag other than the one it reacts to: Player for the first,
		// Human1 for the second, Human2 for the last.
		Touch (Add<TriggerPick1> (), "OnTriggerEnter", "Player");
		Touch (Add<TriggerPick2> (), "OnTriggerEnter", "Human1");
		Touch (Add<TriggerPickLast> (), "OnTriggerEnter", "Human2");
		engine.Run (0);
		Off ("PickButton DropButton");
		On ("NF Man");
		// Nothing has changed: no buttons, NF and Man still active, no points, the bus free, and
		// every flag as the constructor left it.
		Prefs ("P 0");
		Frozen (false);
		Assert.All (Brakes, Assert.True);
		Assert.False (TriggerPick.pick || TriggerPick2Pick.pick || TriggerPick3Pick.pick || HandBrake.H2 || HandBrake.H3);
	}
}
