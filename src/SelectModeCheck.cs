using UnityEngine;

public class SelectModeCheck : MonoBehaviour {
	public GameObject SModePannel;
	// Use this for initialization
	void Start ()
    {

	}
	
	//Dividing Scenes
	void Update ()
    {
		// Polled every frame, so the panel follows the SMode flag whenever another script changes
		// it.
		if (PlayerPrefs.GetInt ("SMode") == 1) {
			SModePannel.SetActive (true);
		} else {
			SModePannel.SetActive (false);
		}	
	}
}
