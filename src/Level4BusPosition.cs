/*
 * On Start, places Bus at this level's start point facing 90 degrees.
 */
using UnityEngine;
public class Level4BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
	Bus.transform.position = new Vector3 (1638,2697,-1150);
	Bus.localEulerAngles = new Vector3 (0,90,0);
	}

}
