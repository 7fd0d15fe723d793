using UnityEngine;

public class T1 : MonoBehaviour {
	public GameObject t;
	// Use this for initialization
	void Start () {
		// Activates t once at scene start.
		t.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
