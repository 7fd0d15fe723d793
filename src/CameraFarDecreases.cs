/*
 * While a Player-tagged object stays in this trigger, the camera's far clip plane is held at 350.
 */
using UnityEngine;

public class CameraFarDecreases : MonoBehaviour {
	public GameObject RccMainCamera;
	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			RccMainCamera.GetComponent<Camera> ().farClipPlane = 350;


		}
	}
}
