/*
 * Holds Inspector-assigned scene references; its trigger-enter handler has an empty body, so
 * entering the trigger changes nothing.
 */
using UnityEngine;

public class BrakeTrafficRules : MonoBehaviour {
	public GameObject RedCollider1;
	public GameObject RedCollider2;
	public GameObject RedCollider3;
	public GameObject RedCollider4;
	public GameObject Challan;
	public GameObject Bus;

	void OnTriggerEnter (Collider col)
	{
	}
}
