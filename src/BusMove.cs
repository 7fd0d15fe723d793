using UnityEngine;

public class BusMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Moves 150 units per second along local X, whatever the frame rate.
		transform.Translate (150 * Time.deltaTime, 0, 0);
	}
}
