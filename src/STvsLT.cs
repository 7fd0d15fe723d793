/*
 * The first time a Player-tagged collider enters, this pauses time and shows Pannel1 after
 * disabling its own BoxCollider; Continue resumes time and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class STvsLT : MonoBehaviour
{
	public GameObject Pannel1;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			GetComponent<BoxCollider>().enabled = false;
			Time.timeScale = 0f;
			Pannel1.SetActive (true);
		}
	}
	public void Continue()
    {
		Time.timeScale = 1;
		Pannel1.SetActive (false);
	}
}
