/*
 * On Start, places Bus at this level's start point facing -90 degrees.
 */
using UnityEngine;
public class Level2BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
	Bus.transform.position = new Vector3 (1852.9f,2697.47f,-1161.06f);
	Bus.localEulerAngles = new Vector3 (0,-90,0);
	}

}
