/*
 * Runs a passenger pickup at a bus stop. While the Player stays in the trigger with PickBrake set,
 * the pick button and panel are shown. Pick freezes the bus, hides the driving HUD and starts
 * timed Invoke steps that lower the bus, open its doors and walk the passenger in. When pick is
 * raised, which TriggerPick1 does, Update closes the doors, swaps in the dummy passenger, raises
 * the bus and restores driving.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerPick : MonoBehaviour {
	public GameObject Brake; //HandBrake for Passenger 1
	public GameObject PickButton; // Button of Passenger 1
	public GameObject PickPassenger; // Pick Passenger Pannel
	public GameObject Man; //Active Passenger
	public GameObject Needle;
	public GameObject DropTrigger; // Stop Trigger
	public GameObject DummyMan;  //Deactive Passenger
	public GameObject BusDoor1; //Rear Right Door
	public GameObject BusDoor2; //Right Door
	public GameObject BusDoor3; //Left Door 
	public GameObject BusDoor4; //Rear Left Door
	public GameObject BusDoor5; //Middle Door
	public GameObject RccMainCamera;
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
	/// OnTriggerExit clears this flag, so it has to be raised again before the panel reappears.
	/// </summary>
	public static bool PickBrake;
	/// <summary>
	/// SettingScript raises this flag in its step 0, and t7 consumes it once per pickup.
	/// </summary>
	public static bool CheckCam=false; //Camera Control
	/// <summary>
	/// Update handles this flag once and then resets it, so each raise leads to one
	/// close-and-depart sequence.
	/// </summary>
	public static bool pick; // Using to check the passenger is close to HandBrake

	void OnTriggerStay(Collider col){

		if (col.gameObject.tag == "Player" && PickBrake == true) {
			PickButton.SetActive (true);
			PickPassenger.SetActive (true);
		}
	}
	void OnTriggerExit(Collider col)
	{
		//Deactive Pannel
		if (col.gameObject.tag == "Player") {
			PickBrake = false;
			PickButton.SetActive (false);
			PickPassenger.SetActive (false);
		}
	}
	// Passenger Picking Start
	public void Pick()
	{
		// The Brake image and object are hidden here, and neither this method nor t5 turns them
		// back on.
		Brake.GetComponent<Image> ().enabled = false;
		Brake.SetActive (false);
		// The kinematic rigidbody and the disabled controller keep the bus still during the
		// sequence; t5 reverses both.
		Bus.GetComponent<Rigidbody>().isKinematic = true;
		Bus.GetComponent<RCCCarControllerV2> ().enabled = false;
		PickButton.SetActive (false);
		RestartCode.Cam = false;
		RccMainCamera.SetActive (false);
		GameTime.SetActive (false);
		PickPassenger.SetActive (false);
		Gas.SetActive (false);
		Right.SetActive (false);
		Left.SetActive (false);
		HandBrake.SetActive (false);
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
		RccMainCamera.SetActive (false);
		BusFront.SetActive (false);
		BusFrontCameraPick.SetActive (true);
		// t5 does not re-enable this collider or the particle, so both stay off after the pickup.
		TriggerCollider.GetComponent<BoxCollider> ().enabled = false;
		TriggerParticle.SetActive (false);
		Traffic.GetComponent<CurvySpline> ().enabled = false;
		// From the call to Pick, t1 lowers the bus at 1 second, t2 opens all five doors at 2
		// seconds, and t3 starts the passenger at 3 seconds.
		Invoke ("t1", 1);
	}
	void t1()
	{
        BusDU.GetComponent<Animation>().Play("BusDown");
		Invoke ("t2", 1);
	}
	void t2()
	{
        BusDoor1.GetComponent<Animation>().Play("DoorOpen");
        BusDoor2.GetComponent<Animation>().Play("DoorOpen");
        BusDoor3.GetComponent<Animation>().Play("DoorOpen");
        BusDoor4.GetComponent<Animation>().Play("DoorOpen");
        BusDoor5.GetComponent<Animation>().Play("DoorOpen");		
		Invoke ("t3", 1);
	}
	void t3()
	{
		// The passenger keeps walking until pick is set; TriggerPick1 sets it when a Human1-tagged
		// collider enters.
		Man.GetComponent<Traffic>().enabled = true;
        Man.GetComponent<Animation>().Play("walk");
	}

	//Close and open bus doors and Destroy Handbrake
	void Update ()
	{
		// Clearing pick at the end of this block stops the close sequence from being scheduled
		// again on every frame.
		if (pick == true) {
			print ("true");
            BusDoor1.GetComponent<Animation>().Play("DoorClose");
            BusDoor2.GetComponent<Animation>().Play("DoorClose");
            BusDoor3.GetComponent<Animation>().Play("DoorClose");
            BusDoor4.GetComponent<Animation>().Play("DoorClose");
            BusDoor5.GetComponent<Animation>().Play("DoorClose");
			Man.SetActive (false);
			DummyMan.SetActive (true);
			// Timed from this Update, t6 raises the bus at 1 second, t5 restores driving at 2
			// seconds, and t7 runs just after at 2.1 seconds.
			Invoke ("t6", 1);
			Invoke ("t7", 2.1f);
			pick = false;
		}	
	}
	void t7()
	{	
		print ("Pick");
		if (CheckCam == true) { 
            CameraFront.FrontCam = true;
			CheckCam = false;
		}

	}

	void t6()
	{
        BusDU.GetComponent<Animation>().Play("BusUp");
		Invoke ("t5", 1);
	}

	// Activate all the Items on bus at the end
	void t5()
	{
		// This reverses Pick: it restores the controller, physics, HUD and main camera, drops the
		// pickup camera and activates DropTrigger.
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		RestartCode.Cam = true;
		Needle.SetActive (false);
		GameTime.SetActive (true);
		Traffic.GetComponent<CurvySpline> ().enabled = true;
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		Bus.GetComponent<Rigidbody>().isKinematic = false;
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
		BusFrontCameraPick.SetActive (false);
		DropTrigger.SetActive (true);
	}

}
