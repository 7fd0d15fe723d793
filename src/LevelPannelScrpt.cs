/*
 * Drives the pre-level panel: Next swaps the sub panel for the Start_Engine button, and
 * StartEngine begins play. StartEngine mirrors the shutdown in LevelComplete, turning on the level
 * sound, game timer, bus controller, physics and driving HUD before hiding the panel.
 */
using UnityEngine;

public class LevelPannelScrpt : MonoBehaviour {
public GameObject LevelSound;
	public GameObject GameTime;
	public GameObject Bus;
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
	public GameObject Start_Engine;
	public GameObject LevelPannel;
	public GameObject LevelSubPannel;
	public GameObject Hand;
	public GameObject FrontHand;
	public GameObject LevelPoints;

	public void Next(){
		Start_Engine.SetActive (true);
		LevelSubPannel.SetActive (false);
	}
	public void StartEngine(){
		LevelSound.GetComponent<AudioSource> ().enabled = true;
		GameTime.SetActive (true);
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		// Clearing isKinematic lets the Rigidbody respond to physics again so the controller can
		// drive it.
		Bus.GetComponent<Rigidbody> ().isKinematic = false;		

		Gas.SetActive (true);
		Right.SetActive (true);
		Left.SetActive (true);
		HandBrake.SetActive (true);

		// The images are enabled explicitly because activating their objects does not turn a
		// disabled Image component back on.
		Gas.GetComponent<UnityEngine.UI.Image>().enabled = true;
		Right.GetComponent<UnityEngine.UI.Image>().enabled = true;
		Left.GetComponent<UnityEngine.UI.Image>().enabled = true;
		HandBrake.GetComponent<UnityEngine.UI.Image>().enabled = true;
	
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
		Start_Engine.SetActive (true);
		Hand.SetActive (true);
		FrontHand.SetActive (true);
		LevelPoints.SetActive (true);

		// LevelPannel is hidden last, after every control is ready.
		LevelPannel.SetActive (false);
	}
}
