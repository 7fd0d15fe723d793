/*
 * On Start, places Bus at this level's start point with a 91.78 degree yaw.
 */
using UnityEngine;
public class Level14BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-1485.89f,2781.72f,-2619.28f);
		Bus.localEulerAngles = new Vector3 (0, 91.78f, 0);
	}

}
