/*
 * Sets the shared static Y at start. While Y stays true, t1 is scheduled every frame and hides
 * yellow and shows green after one second.
 */
using UnityEngine;

public class TrafficRulesY : MonoBehaviour
{
	public GameObject Yellow;
	public GameObject Green;
	public static bool Y;

	void Start ()
	    {
		Y = true;
	    }

	//Using Time
	void Update ()
	{
		Invoke ("t1", 1);
	}

	//Timing Traffic on/off
	void t1()
    {
		if (Y == true) 
        {
			Yellow.SetActive (false);
			Green.SetActive (true);
		}
	}
}
