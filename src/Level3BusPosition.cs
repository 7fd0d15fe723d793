/*
 * On Start, places Bus at this level's start point facing 90 degrees.
 */
using UnityEngine;
public class Level3BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
	Bus.transform.position = new Vector3 (1947.9f,2697.03f,-1353f);
	Bus.localEulerAngles = new Vector3 (0,90,0);
	}

}
