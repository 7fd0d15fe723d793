/*
 * On Start, places Bus at this level's start point facing 90 degrees.
 */
using UnityEngine;
public class Level15BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
	Bus.transform.position = new Vector3 (1512,2697.03f,-954.64f);
	Bus.localEulerAngles = new Vector3 (0,90,0);
	}

}
