/*
 * Ends a level when a Player-tagged collider enters this trigger: it awards points, freezes the
 * bus, hides the driving HUD and switches to the end camera. Invoke chains the rest: three seconds
 * later t1 may show an interstitial and opens the completion panel, and two seconds after that t2
 * hides the end camera and the level object. OnlyOnce, set in Start, keeps t1 from showing a
 * second ad for this component.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public GameObject N_Advanced;
	public GameObject NT;
	public GameObject NF;
	public GameObject Level;
	public GameObject LevelCompletePannel;
	public GameObject RccMainCamera;
	public GameObject FrontCamera;
	public GameObject BusFront;
	public GameObject EndCamera;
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
	public GameObject Hand;
	public GameObject FrontHand;
	public GameObject LevelPoints;
	bool OnlyOnce;
	void Start () {
	  OnlyOnce = true;
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			NT.SetActive (true);
			NF.SetActive (false);
			// Adds 120 to the saved P total; a missing key reads as 0, so the first completion
			// stores 120.
			PlayerPrefs.SetInt ("P", PlayerPrefs.GetInt ("P") + 120);
			// Disabling the collider stops a second Player entry from awarding points and
			// restarting the sequence.
			GetComponent<BoxCollider> ().enabled = false;

			RestartCode.Cam = false;
			RccMainCamera.SetActive (false);
			GameTime.SetActive (false);
			Bus.GetComponent<RCCCarControllerV2> ().enabled = false;
			// Kinematic mode stops physics from moving the bus once its controller is off.
			Bus.GetComponent<Rigidbody> ().isKinematic = true;

			Gas.SetActive (false);
			Right.SetActive (false);
			Left.SetActive (false);
			HandBrake.SetActive (false);

			// The Image components are disabled as well as their objects;
			// LevelPannelScrpt.StartEngine enables both again.
			Gas.GetComponent<UnityEngine.UI.Image> ().enabled = false;
			Right.GetComponent<UnityEngine.UI.Image> ().enabled = false;
			Left.GetComponent<UnityEngine.UI.Image> ().enabled = false;
			HandBrake.GetComponent<UnityEngine.UI.Image> ().enabled = false;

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
			Hand.SetActive (false);
			FrontHand.SetActive (false);
			LevelPoints.SetActive (false);

			FrontCamera.SetActive (false);
			BusFront.SetActive (false);
			EndCamera.SetActive (true);
			Invoke ("t1", 3f);
		}
	}
	void t1(){
		// An ADS value of 1 skips the whole ad block, but the panel still opens below.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
		N_Advanced.SetActive (false);
		if(OnlyOnce==true){
		// Tries the ad networks in order and shows the first that is ready, falling back to
		// StartApp when none report ready; Heyzap, AdMob and StartApp are also told to load their
		// next ad.
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
			OnlyOnce = false;
		} else if (Vungle.isAdvertAvailable ("YOUR_VUNGLE_PLACEMENT_ID")) {
			Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
			OnlyOnce = false;
		} 
		else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
			Heyzap.HZInterstitialAd.Show ();
			Heyzap.HZInterstitialAd.Fetch ();
			OnlyOnce = false;
		}
		else if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
			admob.Admob.Instance ().loadInterstitial ();
			OnlyOnce = false;
		}
		else {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
			OnlyOnce = false;
		}
	}
	}
		LevelCompletePannel.SetActive (true);
		Invoke ("t2",2f);
	}

	void t2(){
		EndCamera.SetActive (false);
		Level.SetActive (false);
	}		
}
