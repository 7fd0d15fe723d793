/*
 * Runs the same single light cycle as TrafficRules, but without L. Start shows red and its
 * collider. After 3 seconds t1 switches to yellow, one second later t2 switches to green, and
 * after 6 more seconds t3 restores red, activates T2 and deactivates T1.
 */
using UnityEngine;

public class TrafficRules2 : MonoBehaviour
{
	public GameObject Red;//Active/Deactive Red Light
	public GameObject RedCollider;//Active/Deactive Red Light Collider
	public GameObject Yellow;//Active/Deactive Yellow Light
	public GameObject Green;//Active/Deactive Green Light
	public GameObject T1;
	public GameObject T2;
	bool Y;
	void Start ()
    {
		Y = true;
		Red.SetActive (true);
		RedCollider.SetActive (true);
		Invoke ("t1", 3);
	}
	// Using Time
	void Update ()
    {
	}
	
	void t1()
    {
		Red.SetActive (false);
		RedCollider.SetActive (false);
		//Timing  
		if (Y == true) 
        {
			Yellow.SetActive (true);
		}
		Invoke ("t2", 1);
	}
	void t2()
    {
		Y = false;
		Yellow.SetActive (false);
		Green.SetActive (true);
		Invoke ("t3", 6);
	}
	/// <summary>
	/// No Invoke follows here, so the sequence stops after one pass.
	/// </summary>
	void t3()
    {
		Green.SetActive (false); 
		Y = true;
		T2.SetActive (true);
		Red.SetActive (true);
		RedCollider.SetActive (true);
		T1.SetActive (false);
	}
}
