/*
 * Marks "Lock10" as 1 in PlayerPrefs when a Player-tagged object enters this trigger.
 */
using UnityEngine;

public class PlayerPref9 : MonoBehaviour {

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			// Repeated entries just rewrite 1, so the flag never resets here.
			PlayerPrefs.SetInt ("Lock10", 1);
		}
	}
}
