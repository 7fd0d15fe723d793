/*
 * Shows green at start and clears the shared TrafficRulesY.Y flag. Update schedules t1 again every
 * frame, so from six seconds on it keeps setting red.
 */
using UnityEngine;

public class TrafficRulesG : MonoBehaviour 
{
	public GameObject Yellow;
	public GameObject Red;
	public GameObject RedCollider;
	public GameObject Green;

	void Start ()
	{
		TrafficRulesY.Y = false;
		Green.SetActive (true);
	}
	//Using Time
	void Update ()
	{
		Yellow.SetActive (false);
		Invoke ("t1", 6);
	}
	//Timing traffic on/off
	void t1()
    {
		Red.SetActive (true);
		RedCollider.SetActive (true);
		Green.SetActive (false);
	}
}
