/*
 * Hides four arrow objects once a collider tagged Player enters this object's trigger.
 */
using UnityEngine;

public class DestroyEnv1 : MonoBehaviour {

	public GameObject Arrow15_1;
	public GameObject Arrow15_2;
	public GameObject Arrow1;
	public GameObject Arrow2;
	public GameObject Env1;
	
	void OnTriggerEnter (Collider col) {
	
		// Colliders with any other tag leave the arrows unchanged.
		if (col.gameObject.tag == "Player") {
			Arrow15_1.SetActive (false);
			Arrow15_2.SetActive (false);
			Arrow1.SetActive (false);
			Arrow2.SetActive (false);
		}
	}
}
