using UnityEngine;

public class StopTraffic : MonoBehaviour {
	public GameObject Message; //Police Girl
	public GameObject Bus;
	public GameObject Traffic;
	public GameObject FrontCamera;
	public GameObject RccMainCamera;
	public GameObject CarCamera;
	public GameObject W1; //Active/Deactive Walls
	public GameObject W2; //Active/Deactive Walls
	public GameObject W3; //Active/Deactive Walls
	public GameObject W4; //Active/Deactive Walls
	bool GirlPannel;
	bool JustOnce;

	// Use this for initialization
	void Start () {
		JustOnce = true;
	}
	
	// Show pannel of police girl and on/off the obsticles
	void OnTriggerStay (Collider col){
		// OnTriggerStay fires every physics step while inside, so JustOnce limits the bus freeze
		// and camera switch to the first step.
		if (col.gameObject.tag == "Player") {
			if (JustOnce == true) {
				RestartCode.Cam = false;
				Bus.GetComponent<RCCCarControllerV2> ().enabled = false;
				Bus.GetComponent<Rigidbody>().isKinematic = true; 
				// Update reads and clears this on the next frame to show the message panel.
				GirlPannel = true;
				JustOnce = false;
				FrontCamera.SetActive (false);
				RccMainCamera.SetActive (false);
				CarCamera.SetActive (true);
			}
			// Traffic and wall animators are paused on every stay step, so they stay paused while
			// the player is inside.
			Traffic.GetComponent<CurvySpline> ().enabled = false;
			//Animators of walls on/off
			W1.GetComponent<Animator> ().enabled = false;
			W2.GetComponent<Animator> ().enabled = false;
			W3.GetComponent<Animator> ().enabled = false;
			W4.GetComponent<Animator> ().enabled = false;
		}
	}

	//Delay
	void OnTriggerExit (Collider col){
		if (col.gameObject.tag == "Player") {	
			// Traffic and walls restart 5 seconds after the player leaves.
			Invoke ("t1", 5);
		}

	}

	//Anmatiors of obstacals are On
	void t1(){
		Traffic.GetComponent<CurvySpline> ().enabled = true;
		W1.GetComponent<Animator> ().enabled = true;
		W2.GetComponent<Animator> ().enabled = true;
		W3.GetComponent<Animator> ().enabled = true;
		W4.GetComponent<Animator> ().enabled = true;
	}

	//Off Message pannel
	public void MessageOff()
	{
		// Called from the message panel to undo the freeze applied on the first trigger stay.
		Bus.GetComponent<Rigidbody>().isKinematic = false; 
		RestartCode.Cam = true;
		Bus.GetComponent<RCCCarControllerV2> ().enabled = true;
		Message.SetActive (false);
		CarCamera.SetActive (false);
		RccMainCamera.SetActive (true);
	}
	void Update ()
	{
		
		//On/Off message pannel
		if (GirlPannel){
			// GirlPannel is cleared every frame, so this only opens the panel; MessageOff closes
			// it.
			Message.SetActive (true);
		}
		GirlPannel = false;
		 
	}
}
