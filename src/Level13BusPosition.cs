/*
 * On Start, places Bus at this level's start point with a -91.4 degree yaw.
 */
using UnityEngine;
public class Level13BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-859.8f,2781.72f,-2871.2f);
		Bus.localEulerAngles = new Vector3 (0, -91.4f, 0);
	}

}
