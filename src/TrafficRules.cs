/*
 * Runs one traffic-light cycle on Invoke timers. Red and its collider show for 3 seconds, yellow
 * for 1 second, and green with L for 6 seconds. After that red returns, T2 is activated and T1 is
 * deactivated.
 */
using UnityEngine;

public class TrafficRules : MonoBehaviour {
	public GameObject Red; //Active/Deactive Red Light
	public GameObject RedCollider;//Active/Deactive Red Light Collider
	public GameObject Yellow; //Active/Deactive Yellow Light
	public GameObject Green; //Active/Deactive Green Light
	public GameObject T1;
	public GameObject T2;
	public GameObject L;
	bool Y;
	void Start () {
		// Y is true whenever t1 runs: it starts true, t2 clears it and t3 sets it again.
		Y = true;
		Red.SetActive (true);
		RedCollider.SetActive (true);
		Invoke ("t1", 3);
	}
	// Use Delay
	void Update () {
	}
	void t1(){
		Red.SetActive (false);
		RedCollider.SetActive (false);
		if (Y == true) {
			Yellow.SetActive (true);
		}
		Invoke ("t2", 1);
	}
	void t2(){
		Y = false;
		Yellow.SetActive (false);
		Green.SetActive (true);
		L.SetActive (true);
		Invoke ("t3", 6);
	}
	/// <summary>
	/// t3 schedules no further step, so the cycle runs only once after Start.
	/// </summary>
	void t3(){
		Green.SetActive (false); 
		Y = true;
		T2.SetActive (true);
		Red.SetActive (true);
		RedCollider.SetActive (true);
		T1.SetActive (false);
	}
}
