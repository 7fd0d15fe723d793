// Does the engine's part for one level, and no more: builds the level's objects with the game's
// own scripts, wires their fields as the Inspector would, plays frames and delivers the player's
// triggers and button presses in order, printing what changes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

var engine = new Engine ();
var parts = new Dictionary<string, GameObject> ();

// Returns one GameObject per name, made on first use, so script fields, colliders and printed
// changes all refer to the same object.
GameObject Part (string name)
{
	if (!parts.TryGetValue (name, out var o))
		parts [name] = o = new GameObject (name);
	return o;
}

// Adds a script, sets what the Inspector sets, and points its other GameObject fields at the
// scene's objects named like them.
T Script<T> (string holder, Action<T> inspector = null) where T : MonoBehaviour, new ()
{
	var s = Part (holder).AddComponent<T> ();
	inspector?.Invoke (s);
	// Only public GameObject fields still null after the inspector callback are filled, so
	// anything the callback set is kept.
	foreach (var f in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GameObject) && f.GetValue (s) == null))
		f.SetValue (s, Part (f.Name));
	return s;
}

var bus = Part ("Bus");
bus.tag = "Player";
var man = Part ("Man");
man.tag = "Human1";
var panel = Script<LevelPannelScrpt> ("LevelPannel");
var brake = Script<HandBrake> ("HandBrake");
var stop = Script<TriggerPick> ("PickStop", s => s.TriggerCollider = s.gameObject);
var door = Script<TriggerPick1> ("PickStopDoor");
var drop = Script<DropTrigger> ("DropTrigger", s => s.TriggerCollider = s.gameObject);
var finish = Script<LevelComplete> ("Finish", s => s.Level = Part ("Lev1"));
var next = Script<NextCode> ("LevelCompletePannel");
Script<GameTime> ("GameTime", s => {
	s.Seconds = 300;
	s.PlayerObject = bus;
	s.TimeR = Part ("Time").AddComponent<Text> ();
});

// Each trigger and each object sent into one needs a collider; the steps below pass these
// colliders through SendMessage.
foreach (var o in new [] { bus, man, stop.gameObject, drop.gameObject, finish.gameObject })
	o.AddComponent<BoxCollider> ();
// The bus starts held: kinematic with its controller off, so each step prints "held" until a
// script hands it to the player.
bus.AddComponent<Rigidbody> ().isKinematic = true;
bus.AddComponent<RCCCarControllerV2> ().enabled = false;
man.AddComponent<Traffic> ().enabled = false;
Part ("Traffic").AddComponent<CurvySpline> ();
Part ("LevelSound").AddComponent<AudioSource> ().enabled = false;
foreach (var n in "Gas Right Left HandBrake Brake".Split (' '))
	Part (n).AddComponent<Image> ().enabled = false;
foreach (var n in "BusDU BusDoor1 BusDoor2 BusDoor3 BusDoor4 BusDoor5 Man".Split (' '))
	Part (n).AddComponent<Animation> ();
// Objects the scripts turn on start hidden, so each step's "shown" line lists only what that step
// switched. The range 2..20 hides Lev2 to Lev20 and leaves Lev1 visible.
var hidden = "Gas Right Left HandBrake Pause Gear RPM Location Horn HealthBar Camera KMH Time Driver Score LS RS D R Control Hand FrontHand LevelPoints "
	+ "GameTime Start_Engine PickButton PickPassenger DropTrigger DropButton DropPassenger DummyMan TruckPark BusFrontCameraPick "
	+ "LevelCompletePannel EndCamera NT MapCamera BackCamera " + string.Join (" ", Enumerable.Range (2, 19).Select (n => "Lev" + n));
foreach (var n in hidden.Split (' '))
	Part (n).SetActive (false);
// The ad server has one video ad for Unity Ads.
Advertisement.MakeReady ();

void Step (string what, Action act, float seconds)
{
	Console.WriteLine ("> " + what);
	// Snapshot taken before the action so only this step's changes print.
	var before = parts.ToDictionary (p => p.Key, p => p.Value.activeSelf);
	act ();
	engine.Run (seconds);
	foreach (var (label, now) in new [] { ("shown", true), ("hidden", false) }) {
		var changed = parts.Keys.Where (k => parts [k].activeSelf == now && before [k] != now).ToList ();
		if (changed.Count > 0)
			Console.WriteLine ("  " + label + ": " + string.Join (", ", changed));
	}
	Console.WriteLine ("  P " + PlayerPrefs.GetInt ("P") + ", bus " + (bus.GetComponent<RCCCarControllerV2> ().enabled ? "driving" : "held"));
}

Step ("The level opens", () => { }, 1);
Step ("Start engine", panel.StartEngine, 1);
Step ("Handbrake on", brake.NOTrigger, 0);
Step ("The bus stays in the first stop", () => stop.gameObject.SendMessage ("OnTriggerStay", bus.GetComponent<Collider> ()), 0);
// Kneeling takes 1 s and the doors open at 2 s, so 3.1 s lets the passenger walk before he reaches
// the door.
Step ("Pick", stop.Pick, 3.1f);
Step ("The passenger reaches the bus", () => door.gameObject.SendMessage ("OnTriggerEnter", man.GetComponent<Collider> ()), 2.2f);
Step ("The bus stays at the drop-off", () => drop.gameObject.SendMessage ("OnTriggerStay", bus.GetComponent<Collider> ()), 0);
// The drop-off releases the bus at 9 s: 3 s to kneel and open, 4 s more until the doors close, 1 s
// to rise, 1 s more.
Step ("Drop", drop.Drop, 9.1f);
// The completion panel appears 3 s after the finish.
Step ("The bus crosses the finish", () => finish.gameObject.SendMessage ("OnTriggerEnter", bus.GetComponent<Collider> ()), 3.1f);
Step ("The completion panel stays", () => { }, 2);
Step ("Next level", next.N1, 0.5f);
