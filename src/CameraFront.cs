/*
 * Each frame, copies the static FrontCam flag onto the active state of TruckFront, BackCamera and
 * MapCamera. Because the flag is static, any script can toggle it and every instance follows on
 * its next Update.
 */
using UnityEngine;

public class CameraFront : MonoBehaviour {
	public GameObject MapCamera;
	public GameObject TruckFront;
	public GameObject BackCamera;
	public GameObject RccMainCamera;
	public GameObject Truck1;
	public GameObject KMH1;
	public GameObject KLabel;
	public GameObject N1;
	public GameObject N2;
private	int count;
	static public bool FrontCam;

	void Update ()
	{
		if (FrontCam) {
			TruckFront.SetActive (true);
			BackCamera.SetActive (true);
			MapCamera.SetActive (true);

		} else {
			TruckFront.SetActive (false);
			BackCamera.SetActive (false);
			MapCamera.SetActive (false);
		}
	}

	void t1 ()
	{
		MapCamera.SetActive (true);
	}
}
