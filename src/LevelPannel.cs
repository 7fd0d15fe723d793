using UnityEngine;

public class LevelPannel : MonoBehaviour {
	public GameObject T1;
	/// <summary>
	/// T1 is always activated when this panel starts.
	/// </summary>
	void Start () {
		T1.SetActive (true);
	}
}
