/*
 * Switches the drive and reverse UI state. The D methods show DON, hide RON, and enable the Gas
 * image while disabling Brake's; the R methods do the opposite. The two pairs are identical, so
 * either name can be wired to a button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForwardReverse : MonoBehaviour {
	public GameObject DON;
	public GameObject RON;
	public GameObject Gas;
	public GameObject Brake;
	public void D1On1(){
		DON.SetActive (true);
		RON.SetActive (false);
		Gas.GetComponent<Image> ().enabled = true;
		Brake.GetComponent<Image> ().enabled = false;
	}
	public void R1On2(){
		DON.SetActive (false);
		RON.SetActive (true);
		Gas.GetComponent<Image> ().enabled = false;
		Brake.GetComponent<Image> ().enabled = true;
	}

	public void D1On(){
		DON.SetActive (true);
		RON.SetActive (false);
		Gas.GetComponent<Image> ().enabled = true;
		Brake.GetComponent<Image> ().enabled = false;
	}
	public void R1On(){
		DON.SetActive (false);
		RON.SetActive (true);
		Gas.GetComponent<Image> ().enabled = false;
		Brake.GetComponent<Image> ().enabled = true;
	}
}
