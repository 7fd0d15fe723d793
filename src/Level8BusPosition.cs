/*
 * On Start, places Bus at this level's start point with a -174.1 degree yaw.
 */
using UnityEngine;
public class Level8BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
		Bus.transform.position = new Vector3 (-447.79f,2738.94f,-104f);
		Bus.localEulerAngles = new Vector3 (0, -174.1f, 0);
	}

}
