using UnityEngine;

public class Sound3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//Games Background Sound : On/Off
		if (PlayerPrefs.GetInt ("S") == 1) {
			// PlayerPrefs S == 1 means muted. Any other value, including unset, plays at full
			// volume.
			GetComponent<AudioSource> ().volume = 0;
		} else {
			GetComponent<AudioSource> ().volume = 1;
		}
	}
}
