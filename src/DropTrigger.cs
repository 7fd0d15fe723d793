/*
 * Runs a timed passenger drop-off for the bus. While a Player-tagged collider stays in the trigger
 * and the static PickBrake flag is true, the drop buttons are shown. Drop is the method those
 * buttons call: it hides the driving HUD, freezes the bus and starts an Invoke chain. That chain
 * lowers the bus, opens the doors, swaps Man for DummyMan, closes the doors, raises the bus and
 * then restores the HUD and control. The static RestartCode.Cam flag is held false for the whole
 * sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class DropTrigger : MonoBehaviour {
	public GameObject DropButton;
	public GameObject DropPassenger;
	public GameObject TruckPark;
	public GameObject Man;
	public GameObject DummyMan;

	public GameObject BusDoor1;
	public GameObject BusDoor2;
	public GameObject BusDoor3;
	public GameObject BusDoor4;
	public GameObject BusDoor5;

	public GameObject RccMainCamera;
	public GameObject FrontCamera;
	public GameObject BusFrontCameraPick;

	public GameObject BusFront;
	public GameObject GameTime;
	public GameObject Bus;
	public GameObject BusDU;

	public GameObject Gas;
	public GameObject Right;
	public GameObject Left;
	public GameObject HandBrake;
	public GameObject Pause;
	public GameObject Gear;
	public GameObject RPM;
	public GameObject Location;
	public GameObject Horn;
	public GameObject HealthBar;
	public GameObject Camera;
	public GameObject KMH;
	public GameObject Time;
	public GameObject Driver;
	public GameObject Score;
	public GameObject LS;
	public GameObject RS;
	public GameObject D;
	public GameObject R;
	public GameObject Control;

	public GameObject TriggerCollider;
	public GameObject TriggerParticle;
	public GameObject Traffic;
	/// <summary>
	/// Static, so one value is shared by all DropTrigger instances, and the buttons appear only
	/// while it is true.
	/// </summary>
	public static bool PickBrake;

	/// <summary>
	/// Runs every physics step while the overlap lasts, so the buttons are re-activated on each
	/// step.
	/// </summary>
	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Player" && PickBrake == true)
		{
			DropButton.SetActive (true);
			DropPassenger.SetActive (true);
		}
	}

	public void Drop(){
		DropButton.SetActive (false);
		DropPassenger.SetActive (false);
		RestartCode.Cam = false;

		RccMainCamera.SetActive (false);
		GameTime.SetActive (false);
		Bus.GetComponent<RCCCarControllerV2> ().enabled = false;
		// A disabled controller plus a kinematic body holds the bus still through the animations,
		// and t5 reverses both.
		Bus.GetComponent<Rigidbody> ().isKinematic = true;

		Gas.SetActive (false);
		Right.SetActive (false);
		Left.SetActive (false);
		HandBrake.SetActive (false);
		// The Image components are switched off as well as their objects, and t5 re-enables both;
		// if either is left off, the control stays invisible.
		Gas.GetComponent<Image> ().enabled = false;
		Right.GetComponent<Image> ().enabled = false;
		Left.GetComponent<Image> ().enabled = false;
		HandBrake.GetComponent<Image> ().enabled = false;
		Pause.SetActive (false);
		Gear.SetActive (false);
		RPM.SetActive (false);
		Location.SetActive (false);
		Horn.SetActive (false);
		HealthBar.SetActive (false);
		Camera.SetActive (false);
		KMH.SetActive (false);
		Time.SetActive (false);
		Driver.SetActive (false);
		Score.SetActive (false);
		LS.SetActive (false);
		RS.SetActive (false);
		D.SetActive (false);
		R.SetActive (false);
		Control.SetActive (false);

		FrontCamera.SetActive (false);
		BusFront.SetActive (false);
		BusFrontCameraPick.SetActive (true);

		// Disabling the BoxCollider stops further trigger events from it. t5 never turns it back
		// on, and it also leaves TriggerParticle, Man, FrontCamera and BusFront as set here.
		TriggerCollider.GetComponent<BoxCollider> ().enabled = false;
		TriggerParticle.SetActive (false);
		Traffic.GetComponent<CurvySpline>().enabled = false;

		// The steps run at 1 s (t1), 2 s (t2), 3 s (t3), 7 s (t4), 8 s (t6) and 9 s (t5) after
		// Drop. Invoke finds each method by its string name, so renaming a step breaks the chain
		// without any compile error.
		Invoke("t1", 1.0f);

	}

	void t1()
	{
		BusDU.GetComponent<Animation> ().Play ("BusDown");
		Invoke("t2", 1.0f);
	}
	void t2()
	{
		BusDoor1.GetComponent<Animation> ().Play ("DoorOpen");
		BusDoor2.GetComponent<Animation> ().Play ("DoorOpen");
		BusDoor3.GetComponent<Animation> ().Play ("DoorOpen");
		BusDoor4.GetComponent<Animation> ().Play ("DoorOpen");
		BusDoor5.GetComponent<Animation> ().Play ("DoorOpen");
		Invoke ("t3", 1.0f);
	}
	void t3(){
		Man.SetActive (false);
		DummyMan.SetActive (true);
		Invoke ("t4", 4.0f);
	}
	void t4(){
		BusDoor1.GetComponent<Animation> ().Play ("DoorClose");
		BusDoor2.GetComponent<Animation> ().Play ("DoorClose");
		BusDoor3.GetComponent<Animation> ().Play ("DoorClose");
		BusDoor4.GetComponent<Animation> ().Play ("DoorClose");
		BusDoor5.GetComponent<Animation> ().Play ("DoorClose");
		// t6 runs before t5, because the order comes from the Invoke strings and not from the
		// names.
		Invoke ("t6", 1f);
	}
	void t6(){
		BusDU.GetComponent<Animation> ().Play ("BusUp");
		Invoke ("t5", 1f);
	}
	void t5(){

		RestartCode.Cam = true;
		GameTime.SetActive (true);
		Traffic.GetComponent<CurvySpline>().enabled = true;
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		Bus.GetComponent<Rigidbody> ().isKinematic = false;

		Gas.SetActive (true);
		Right.SetActive (true);
		Left.SetActive (true);
		HandBrake.SetActive (true);
		Gas.GetComponent<Image> ().enabled = true;
		Right.GetComponent<Image> ().enabled = true;
		Left.GetComponent<Image> ().enabled = true;
		HandBrake.GetComponent<Image> ().enabled = true;
		Pause.SetActive (true);
		Gear.SetActive (true);
		RPM.SetActive (true);
		Location.SetActive (true);
		Horn.SetActive (true);
		HealthBar.SetActive (true);
		Camera.SetActive (true);
		KMH.SetActive (true);
		Time.SetActive (true);
		Driver.SetActive (true);
		Score.SetActive (true);
		LS.SetActive (true);
		RS.SetActive (true);
		D.SetActive (true);
		R.SetActive (true);
		Control.SetActive (true);
		RccMainCamera.SetActive (true);
		BusFrontCameraPick.SetActive (true);
		DummyMan.SetActive (false);
		BusFrontCameraPick.SetActive (false);
		TruckPark.SetActive (true);

	}


}
