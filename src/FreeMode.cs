/*
 * Prepares free-driving mode at scene start. It enables the bus controller and physics, places the
 * bus at a fixed position turned 90 degrees about Y, and switches on the driving controls, camera,
 * location UI and main camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeMode : MonoBehaviour {
	public GameObject Gas;
	public GameObject Right;
	public GameObject Left;
	public GameObject HandBrake;
	public GameObject PauseFreeMode;
	public GameObject PauseFreeModePannel;
	public GameObject Camera;
	public GameObject Control;
	public GameObject D;
	public GameObject R;
	public GameObject Location;
	public Transform Bus;
	public GameObject RccMainCamera;

	void Start(){
		PauseFreeMode.SetActive (true);
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		// Must be false so the controller can move the body; the drop and game-over code set it
		// true while the bus is frozen.
		Bus.GetComponent<Rigidbody> ().isKinematic = false;
		Bus.transform.position = new Vector3 (1947.9f, 2697.03f, -1353f);
		Bus.localEulerAngles = new Vector3 (0,90.0f,0);
		Gas.SetActive (true);
		Right.SetActive (true);
		Left.SetActive (true);
		HandBrake.SetActive (true);
		// The Images are enabled as well as their objects, because the drop sequence disables both
		// separately.
		Gas.GetComponent<Image> ().enabled = true;
		Right.GetComponent<Image> ().enabled = true;
		Left.GetComponent<Image> ().enabled = true;
		HandBrake.GetComponent<Image> ().enabled = true;
		D.SetActive (true);
		R.SetActive (true);
		Camera.SetActive (true);
		Control.SetActive (true);
		Location.SetActive (true);
		RccMainCamera.SetActive (true);
	}
	void Update()
	{
		
	}


}
