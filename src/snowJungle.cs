using UnityEngine;

public class snowJungle : MonoBehaviour {
	public GameObject Arrow1; //arrow 1
	public GameObject Arrow2; //arrow 2
	public GameObject Env1; // env1

	//Snow Land
	void OnTriggerEnter (Collider col){
		//Directing Area
		if (col.gameObject.tag == "Player"){
			// Entering the snow area hides both direction arrows and the env1 scenery.
			Arrow1.SetActive(false);
			Arrow2.SetActive(false);
			Env1.SetActive (false); // env1 for snow
		}
	}
}
