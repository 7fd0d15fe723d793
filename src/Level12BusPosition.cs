/*
 * On Start, places Bus at this level's start point with a -91.4 degree yaw.
 */
using UnityEngine;
public class Level12BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-908.22f,2781.72f,-2725.85f);
		Bus.localEulerAngles = new Vector3 (0, -91.4f, 0);
	}

}
