/*
 * When a Human1-tagged collider enters, this raises HandBrake.H2 and TriggerPick.pick, and
 * TriggerPick then closes the doors and restores driving.
 */
using UnityEngine;

public class TriggerPick1 : MonoBehaviour {
	public GameObject T1;
	public GameObject T2;
	bool t;
	void Start(){
		t = true;
	}
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Human1" ) { //First human has a tag "Human1"
			Invoke ("t1", 2);
			HandBrake.H2 = true;
			TriggerPick.pick = true;
			t = false;
		}
	}
	void t1()
	{

	}
}
