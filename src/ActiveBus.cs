/*
 * Shows Bus when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class ActiveBus : MonoBehaviour {

	public GameObject Bus;

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") { 
			Bus.SetActive (true);
		}
	}

}
