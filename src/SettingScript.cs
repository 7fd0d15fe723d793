/*
 * Cycles the driving setup through three steps, one per call to Setting, with count as the step: 0
 * goes to 1, 1 to 2, and 2 wraps back to 0. Each step sets cameras, speedometer images, the banner
 * ad, the truck's steering input and which one of S, T and B is active. It also writes static
 * flags read elsewhere: CheckCam on the pick triggers, RCCCamManager.useOrbitCamera and
 * RestartCode.Cam.
 */
using UnityEngine;
using UnityEngine.UI;
public class SettingScript : MonoBehaviour {
	public GameObject TruckFront;
	public GameObject FrontCamera;
	public GameObject BackCamera;
	public GameObject MapCamera;
	public GameObject KMH;
	public GameObject KLabel;
	public GameObject Needle;
	public GameObject N1;
	public GameObject N2;
	public GameObject RccMainCamera;
	public GameObject Truck1;
	public GameObject S;
	public GameObject T;
	public GameObject B;
	/// <summary>
	/// Selects the branch for the next Setting call and starts at 0; only the values 0, 1 and 2 are
	/// handled.
	/// </summary>
	int count;


	//Camera
	// Update is called once per frame
	void Update () {

	}
	public void Setting()
	{	
		// Step 0 removes the banner, enables steering-wheel control, hides KMH, KLabel and N1,
		// shows N2, and leaves T as the only active one of S, T and B.
		if (count == 0) {
			print ("Setting");
			// The flag raised here on all three pick triggers is consumed by TriggerPick.t7 after
			// a pickup, which then sets CameraFront.FrontCam.
			TriggerPick.CheckCam = true;
			TriggerPick2Pick.CheckCam = true;
			TriggerPick3Pick.CheckCam = true;
			RCCCamManager.useOrbitCamera = false;
			RestartCode.Cam=false;
			KMH.GetComponent<Image> ().enabled = false;
			KLabel.GetComponent<Text> ().enabled = false;
			N1.GetComponent<Image> ().enabled = false;
			N2.GetComponent<Image> ().enabled = true;
			admob.Admob.Instance ().removeBanner("defaultBanner");
			Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
			Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			S.SetActive (false);
			T.SetActive (true);
			B.SetActive (false);
			count++;
		}else if (count == 1) {
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
			RestartCode.Cam=false;
			Needle.SetActive (false);
			KMH.GetComponent<Image> ().enabled = true;
			KLabel.GetComponent<Text> ().enabled = true;
			N1.GetComponent<Image> ().enabled = true;
			N2.GetComponent<Image> ().enabled = false;
			TruckFront.SetActive (false);
			MapCamera.SetActive (false);
			FrontCamera.SetActive (false);
			BackCamera.SetActive (false);
			RccMainCamera.SetActive (true);
			Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
			S.SetActive (false);
			T.SetActive (false);
			B.SetActive (true);
			count++;
		}else if (count == 2) {
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
			RestartCode.Cam=true;
			Needle.SetActive (false);
			KMH.GetComponent<Image> ().enabled = true;
			KLabel.GetComponent<Text> ().enabled = true;
			N1.GetComponent<Image> ().enabled = true;
			N2.GetComponent<Image> ().enabled = false;
			TruckFront.SetActive (false);
			FrontCamera.SetActive (false);
			BackCamera.SetActive (false);
			RccMainCamera.SetActive (true);
			MapCamera.SetActive (false);	
			S.SetActive (true);
			T.SetActive (false);
			B.SetActive (false);
			Truck1.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			Truck1.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			count = 0;
		}

	}
}
