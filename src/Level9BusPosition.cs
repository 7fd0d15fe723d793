/*
 * On Start, places Bus at this level's start point with a -174.1 degree yaw.
 */
using UnityEngine;
public class Level9BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-300.2f,2738.9f,-25.6f);
		Bus.localEulerAngles = new Vector3 (0, -174.1f, 0);
	}

}
