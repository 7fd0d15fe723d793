/*
 * Activates Stones when a Player-tagged collider enters this trigger; the shown code never
 * deactivates it.
 */
using UnityEngine;

public class StonesActive : MonoBehaviour {
	public GameObject Stones;
	void OnTriggerEnter (Collider col)
	{
		//Active and Deactive Stones
		if (col.gameObject.tag == "Player") {
			Stones.SetActive (true);
		}
	}
}
