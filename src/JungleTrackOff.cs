/*
 * Deactivates the Jungle1 object when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class JungleTrackOff : MonoBehaviour {
public GameObject Jungle1;
    void OnTriggerEnter(Collider col)
    {
		if (col.gameObject.tag == "Player") {						
			Jungle1.SetActive (false);
		}              
    }
    void Update () {
	    
	}
}
