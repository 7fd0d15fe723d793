/*
 * Plays one of two named clips on the Animation component of GasAnim1, one clip per method.
 */
using UnityEngine;

public class BrakeAnim : MonoBehaviour {

	public GameObject GasAnim1;

	public void Gas1(){
		GasAnim1.GetComponent<Animation>().Play ("Brake2Anim");
	}

	public void Gas2(){
		GasAnim1.GetComponent<Animation>().Play ("BrakeAnim");
	}
}
