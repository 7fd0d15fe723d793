/*
 * Same as the decreasing trigger but sets 500, reapplied on every OnTriggerStay call while the
 * Player remains inside.
 */
using UnityEngine;

public class CameraFarIncreases : MonoBehaviour {
	public GameObject RccMainCamera;
	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			RccMainCamera.GetComponent<Camera>().farClipPlane = 500;
		
		}
	}
}
