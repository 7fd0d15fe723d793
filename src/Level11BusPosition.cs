/*
 * On Start, places Bus at this level's start point with a 100.33 degree yaw.
 */
using UnityEngine;
public class Level11BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-1632.67f,2734.74f,-1541.12f);
		Bus.localEulerAngles = new Vector3 (0, 100.33f, 0);
	}

}
