/*
 * While an object tagged Player is inside this trigger, the CurvySpline on Traffic and the
 * Animators on W1 to W4 are disabled, freezing that traffic; leaving the trigger enables them
 * again.
 */
using UnityEngine;

public class BusControl : MonoBehaviour {
	public GameObject Traffic;
	public GameObject W1;
	public GameObject W2;
	public GameObject W3;
	public GameObject W4;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {
		
			Traffic.GetComponent<CurvySpline>().enabled = false;
			W1.GetComponent<Animator>().enabled = false;
			W2.GetComponent<Animator>().enabled = false;
			W3.GetComponent<Animator>().enabled = false;
			W4.GetComponent<Animator>().enabled = false;
		}
	}

	/// <summary>
	/// Re-enables on any Player-tagged exit, so if several Player-tagged colliders overlap the
	/// trigger, the first one to leave restores everything while the others are still inside.
	/// </summary>
	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			Traffic.GetComponent<CurvySpline>().enabled = true;
			W1.GetComponent<Animator>().enabled = true;
			W2.GetComponent<Animator>().enabled = true;
			W3.GetComponent<Animator>().enabled = true;
			W4.GetComponent<Animator>().enabled = true;
		}
	}
}
