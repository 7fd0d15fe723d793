using UnityEngine;

public class BusEnv1Start : MonoBehaviour {

	public GameObject Env1;

	// Use this for initialization
	void Start () {
		// Activates Env1 once, when this object first starts.
		Env1.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
