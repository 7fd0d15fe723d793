/*
 * Plus logs a message and activates the assigned driver panel.
 */
using UnityEngine;

public class DriverNameAddition : MonoBehaviour {

	public GameObject DriverPannel;

	public void Plus () {
		print ("ok");
		DriverPannel.SetActive (true);
	}
}
