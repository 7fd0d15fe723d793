/*
 * Every frame, hides the driver name while saved preference D1 equals 1.
 */
using UnityEngine;

public class DriverPannel : MonoBehaviour {

	public GameObject DriverName;

	void Update () {
		if (PlayerPrefs.GetInt ("D1") == 1) {
			DriverName.SetActive (false);
		}
	}
}
