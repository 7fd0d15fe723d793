using UnityEngine;

public class CameraPosition : MonoBehaviour {
	public Transform Camera;
	// Use this for initialization
	void Start () {
		// Places the camera at a fixed world position on start, replacing its scene placement.
		Camera.transform.position = new Vector3 (7f, 0.75f, 0);
	}
}
