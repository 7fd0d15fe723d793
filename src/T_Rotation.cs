using UnityEngine;

public class T_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 150 degrees per second about Z in the negative direction, scaled by frame time.
		transform.Rotate (0, 0, -150 * Time.deltaTime);
	}
}
