/*
 * This button handler lets the Bus rigidbody move again by making it non-kinematic, then hides its
 * own panel.
 */
using UnityEngine;

public class TrafficRulesButton : MonoBehaviour
{
	public GameObject thisPannel; //Active/Deactive ButtonPannel
	public GameObject Bus; //To stop Bus
	public void TrafficLight()
	{
		Bus.GetComponent<Rigidbody>().isKinematic = false; 
		thisPannel.SetActive (false);
	}
}
