/*
 * Each frame, shows GaragePannel only while the Garage preference equals 1; a missing key reads as
 * 0.
 */
using UnityEngine;

public class GarageCheck : MonoBehaviour {
	public GameObject GaragePannel;
	void Start () {
		
	}

	void Update () {
		
		if (PlayerPrefs.GetInt ("Garage") == 1) {
			GaragePannel.SetActive (true); 
		} else {
		
			GaragePannel.SetActive (false);
		}
	}
}
