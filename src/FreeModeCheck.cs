using UnityEngine;

public class FreeModeCheck : MonoBehaviour {
	public GameObject FMode;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Polled every frame, so the panel follows the saved flag; a missing key reads 0.
		if (PlayerPrefs.GetInt ("FMode") == 1) {
			FMode.SetActive (true); 
		} else {

			FMode.SetActive (false);
		}
	}
}
