/*
 * HornOff activates the horn audio object and t1 deactivates it 1.2 seconds later; HornOn
 * deactivates it at once.
 */
using UnityEngine;

public class Horn : MonoBehaviour {
	public GameObject HornAudioSource;

	public void HornOn () {		
		HornAudioSource.SetActive (false);
	}
	public void HornOff () {		
		HornAudioSource.SetActive (true);		
		Invoke ("t1", 1.2f);	
	}
	void t1(){
		HornAudioSource.SetActive (false);	
	}
}
