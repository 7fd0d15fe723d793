/*
 * Activates JungleTrack when any Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Env1 : MonoBehaviour {
	public GameObject JungleTrack;
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player")
		{
			JungleTrack.SetActive (true);
		}
	}
}
