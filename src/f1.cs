using UnityEngine;

public class f1 : MonoBehaviour {
	public GameObject F;
	/// <summary>
	/// Hides F once at start; nothing in this class shows it again.
	/// </summary>
	void Start () {
		F.SetActive (false); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
