/*
 * Asks for a driver name once, saves it in PlayerPrefs and displays it. A saved First1 flag swaps
 * which of two objects is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetandSetText2 : MonoBehaviour {

	public AudioClip Click;

	public GameObject DriverNamePannel;
	public InputField DriverName;

	public GameObject DriverNameFirst;
	public GameObject DriverNameSecond;

	public Text ShowName;

	void Start () {
		ShowName.text = PlayerPrefs.GetString ("ShowName");
	}

	public void Enter() {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		DriverNamePannel.SetActive (false);
		PlayerPrefs.SetInt ("First1", 1);
		PlayerPrefs.SetString ("ShowName", DriverName.text);
		ShowName.text = PlayerPrefs.GetString ("ShowName");

	}

	void Update () {
		
		// Polled every frame, so the swap also applies right at launch when First1 was saved in an
		// earlier session.
		if (PlayerPrefs.GetInt ("First1") == 1) { 
				DriverNameFirst.SetActive (false);
				DriverNameSecond.SetActive (true);
		}
	}
}
