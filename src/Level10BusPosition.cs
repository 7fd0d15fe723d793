/*
 * On Start, places Bus at this level's start point with a 7 degree yaw.
 */
using UnityEngine;
public class Level10BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-97.38f,2738.9f,-536f);
		Bus.localEulerAngles = new Vector3 (0, 7, 0);
	}

}
