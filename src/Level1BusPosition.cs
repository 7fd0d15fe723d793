/*
 * On Start, places Bus at this level's start point facing 180 degrees.
 */
using UnityEngine;
public class Level1BusPosition : MonoBehaviour {
	public Transform Bus;
	void Start () {
	Bus.transform.position = new Vector3 (2002.83f,2697.03f,-1044.24f);
	Bus.localEulerAngles = new Vector3 (0,180,0);
	}

}
