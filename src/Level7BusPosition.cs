/*
 * On Start, places Bus at this level's start point with a 97.61 degree yaw.
 */
using UnityEngine;
public class Level7BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-366.6f,2738.94f,-333.72f);
		Bus.localEulerAngles = new Vector3 (0, 97.61f, 0);
	}

}
