/*
 * Advances a fixed cycle of twenty level objects from the level-complete panel. Each public N
 * method hides the current level object, activates the next, enables N_Advanced, switches from
 * BusCamera to RccMainCamera, writes Level 0 to PlayerPrefs and closes LevelCompletePannel. N20
 * wraps back to Lev1. Most methods also turn off MapCamera and BackCamera and schedule t1 after
 * 0.2 seconds; N1 and N10 do neither.
 */
using UnityEngine;

public class NextCode : MonoBehaviour {
	
	public GameObject LevelCompletePannel;
	public GameObject N_Advanced;
	public GameObject BusCamera;
	public GameObject RccMainCamera;
	/// <summary>
	/// Lev1 to Lev20 are tied to levels only through the method numbers: N k hides Lev k and shows
	/// Lev k+1. Each must be assigned, or the method using it throws an unassigned-reference error
	/// partway through its steps.
	/// </summary>
	public GameObject Lev1;
	public GameObject Lev2;
	public GameObject Lev3;
	public GameObject Lev4;
	public GameObject Lev5;
	public GameObject Lev6;
	public GameObject Lev7;
	public GameObject Lev8;
	public GameObject Lev9;
	public GameObject Lev10;
	public GameObject Lev11;
	public GameObject Lev12;
	public GameObject Lev13;
	public GameObject Lev14;
	public GameObject Lev15;
	public GameObject Lev16;
	public GameObject Lev17;
	public GameObject Lev18;
	public GameObject Lev19;
	public GameObject Lev20;
	public GameObject MapCamera;
	public GameObject BackCamera;

	/// <summary>
	/// Static, so one value is shared by all NextCode instances.
	/// </summary>
	public static bool Check;

	void t1 () {
		if (Check == true) {
		}
	}

	/// <summary>
	/// Moves from level 1 to level 2 and leaves MapCamera and BackCamera in whatever state they
	/// already have.
	/// </summary>
	public void N1() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		Lev1.SetActive (false);
		Lev2.SetActive (true);

		// Level is reset to 0 on every advance, the same value LoadingAssets stores at startup.
		PlayerPrefs.SetInt ("Level", 0);
		// The panel is closed last, after the next level object is already active.
		LevelCompletePannel.SetActive (false);

	}

	/// <summary>
	/// Moves from level 2 to level 3 and also turns off the map and back cameras.
	/// </summary>
	public void N2() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		// Invoke finds t1 by its name string after 0.2 seconds of scaled time. It waits while
		// Time.timeScale is 0, and renaming t1 breaks the call without a compile error.
		Invoke ("t1", 0.2f);
		Lev2.SetActive (false);
		Lev3.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 3 to level 4, with the same camera steps as N2.
	/// </summary>
	public void N3() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev3.SetActive (false);
		Lev4.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 4 to level 5.
	/// </summary>
	public void N4() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev4.SetActive (false);
		Lev5.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 5 to level 6.
	/// </summary>
	public void N5() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev5.SetActive (false);
		Lev6.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 6 to level 7.
	/// </summary>
	public void N6() {
			
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev6.SetActive (false);
		Lev7.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 7 to level 8.
	/// </summary>
	public void N7() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev7.SetActive (false);
		Lev8.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 8 to level 9.
	/// </summary>
	public void N8() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev8.SetActive (false);
		Lev9.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 9 to level 10.
	/// </summary>
	public void N9() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev9.SetActive (false);
		Lev10.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 10 to level 11. Like N1, this leaves MapCamera and BackCamera untouched and does not
	/// schedule t1.
	/// </summary>
	public void N10() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		Lev10.SetActive (false);
		Lev11.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 11 to level 12, with the map and back cameras turned off again.
	/// </summary>
	public void N11() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev11.SetActive (false);
		Lev12.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 12 to level 13.
	/// </summary>
	public void N12() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev12.SetActive (false);
		Lev13.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 13 to level 14.
	/// </summary>
	public void N13() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev13.SetActive (false);
		Lev14.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 14 to level 15.
	/// </summary>
	public void N14() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev14.SetActive (false);
		Lev15.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 15 to level 16.
	/// </summary>
	public void N15() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev15.SetActive (false);
		Lev16.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 16 to level 17.
	/// </summary>
	public void N16() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev16.SetActive (false);
		Lev17.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 17 to level 18.
	/// </summary>
	public void N17() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev17.SetActive (false);
		Lev18.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 18 to level 19.
	/// </summary>
	public void N18() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev18.SetActive (false);
		Lev19.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Level 19 to level 20, the last step before the wrap in N20.
	/// </summary>
	public void N19() {
		
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		Lev19.SetActive (false);
		Lev20.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

	/// <summary>
	/// Wraps around: Lev20 is hidden and Lev1 shown again. Calling N1 through N20 in order
	/// therefore passes through all twenty levels and ends back on level 1.
	/// </summary>
	public void N20() {
		N_Advanced.SetActive (true);
		BusCamera.SetActive (false);
		RccMainCamera.SetActive (true);
		Lev20.SetActive (false);
		MapCamera.SetActive (false);
		BackCamera.SetActive (false);
		Invoke ("t1", 0.2f);
		// Lev1 is activated only after Lev20 is off, so the two level objects are never active
		// together once this method returns.
		Lev1.SetActive (true);

		PlayerPrefs.SetInt ("Level", 0);
		LevelCompletePannel.SetActive (false);
	}

}
