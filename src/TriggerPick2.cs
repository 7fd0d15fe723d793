/*
 * When a Human2-tagged collider enters, this sets HandBrake.H3 and TriggerPick2Pick.pick, the same
 * handoff TriggerPick1 makes.
 */
using UnityEngine;

public class TriggerPick2 : MonoBehaviour {
	public GameObject T1;
	public GameObject T2;

	bool t;
	void Start(){
		t = true;
	}
	void OnTriggerEnter (Collider col)
	{
		
		if (col.gameObject.tag == "Human2") {
			Invoke ("t1", 2);
			HandBrake.H3 = true;
			TriggerPick2Pick.pick = true;
			t = false;
		}
	}

	void t1()
	{

	}
}
