/*
 * Handles in-game buttons for a driving scene in which Bus carries an RCCCarControllerV2. Pausing
 * disables that controller, shows a pause panel and sets Time.timeScale to 0; resuming reverses
 * each step. The restart, next, main-menu and garage buttons all load the scene "Environment".
 * Apart from Next, they differ only in the PlayerPrefs flags (Main, Restart1, Garage, FMode,
 * SMode, Level) that they write first. Unless the saved "ADS" int is 1, pause, menu and garage
 * hide N_Advanced and try one interstitial, each guarded by a once-flag. QuardBike opens an
 * external store page.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using StartApp;
using Heyzap;

public class ButtonsCode : MonoBehaviour {

	public GameObject N_Advanced;
	public GameObject Load;
	public GameObject MLoad;
	public GameObject RCCMainCamera;
	public GameObject Bus;
	public GameObject PausePannel;
	public GameObject FreeModePausePannel;
	public GameObject LevelComplete;
	public 	AudioClip Click;
	/// <summary>
	/// Once-flags, all set true in Start: OnlyOnce is shared by both pause handlers, so only the
	/// first pause of either kind tries an interstitial; OnlyOnce2 guards MainMenu and OnlyOnce3
	/// guards Garage.
	/// </summary>
	private bool OnlyOnce;
	private bool OnlyOnce2;
	private bool OnlyOnce3;

	void Start ()
	{
		OnlyOnce = true;
		OnlyOnce2 = true;
		OnlyOnce3 = true;
	}

	public void QuardBike ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.game");
	}

	public void FreeModePause ()
	{
		// Stops the vehicle controller while the panel is up; FreeModeResume re-enables it.
		Bus.GetComponent<RCCCarControllerV2>().enabled = false;
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			N_Advanced.SetActive (false);
			if (OnlyOnce) {
				// Same order as in Pause: the first source reporting ready is shown, and the last
				// branch shows without any check, so the flag is always cleared once this block
				// runs.
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
					OnlyOnce = false;

				} else if (Vungle.isAdvertAvailable ("YOUR_VUNGLE_PLACEMENT_ID")) {

					Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
					OnlyOnce = false;

				} else if (HZInterstitialAd.IsAvailable()) {
					HZInterstitialAd.Show();
					HZInterstitialAd.Fetch();
					OnlyOnce = false;
				}else if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce = false;
				} else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 

					OnlyOnce = false;
				}
			}
		}
		FreeModePausePannel.SetActive (true);
		// timeScale is global; every handler here that loads a scene also sets it back to 1.
		Time.timeScale = 0;
	}

	public void FreeModeResume ()
	{
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			// Shows N_Advanced again only when ads are on, the same condition under which pausing
			// hid it.
			N_Advanced.SetActive (true);
		}

		AudioSource.PlayClipAtPoint (Click, transform.position);
		Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		FreeModePausePannel.SetActive (false);
		Time.timeScale = 1;
	}

	public void Pause ()
	{
		Bus.GetComponent<RCCCarControllerV2>().enabled = false;

		if (PlayerPrefs.GetInt ("ADS") != 1) {
			N_Advanced.SetActive (false);
			if (OnlyOnce) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
					OnlyOnce = false;

				} else if (Vungle.isAdvertAvailable ("YOUR_VUNGLE_PLACEMENT_ID")) {

					Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
					OnlyOnce = false;
				
				} else if (HZInterstitialAd.IsAvailable()) {
					HZInterstitialAd.Show();
					HZInterstitialAd.Fetch();
					OnlyOnce = false;
				}else if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce = false;
				}
				 else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 

					OnlyOnce = false;
				}
			}

		}
		PausePannel.SetActive (true);
		Time.timeScale = 0;

	}

	public void Resume ()
	{

		if (PlayerPrefs.GetInt ("ADS") != 1) {
			N_Advanced.SetActive (true);
		}

		AudioSource.PlayClipAtPoint (Click, transform.position);
		Bus.GetComponent<RCCCarControllerV2>().enabled = true;
		PausePannel.SetActive (false);
		Time.timeScale = 1;

	}

	public void RestartFreeMode ()
	{
		// FMode=1 here, against 0 in Restart, is what marks a free-mode restart; Level is cleared
		// only on this restart path, since Restart leaves it alone.
		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 1);
		PlayerPrefs.SetInt ("SMode", 0);

		AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale = 1;
		Application.LoadLevel ("Environment");

	}

	public void Restart ()
	{
		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale = 1;

		Application.LoadLevel ("Environment");

	}

	public void Next ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.LoadLevel ("Environment");
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("Level", 0);
	}

	public void Main ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Restart", 0);
	}

	public void MainMenu ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			N_Advanced.SetActive (false);
			if (OnlyOnce2) {
				// Menu and garage try only two sources: the interstitial if it is ready, otherwise
				// the fallback, which needs no check.
				if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce2 = false;
				} else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 

					OnlyOnce2 = false;
				}
			}
		}
		// Shows the loading object and hides both pause panels and the main camera before the
		// reload; this runs whether or not an ad was shown.
		Load.SetActive (true);
		PausePannel.SetActive (false);
		FreeModePausePannel.SetActive (false);
		RCCMainCamera.SetActive (false);
		Time.timeScale = 1;
		// Main=1 with every other mode flag at 0 marks this reload as a return to the main menu;
		// Garage below writes the mirror set with Garage=1.
		PlayerPrefs.SetInt ("Main", 1);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
		PlayerPrefs.SetInt ("Level", 0);
		Application.LoadLevel ("Environment");

	}

	public void Garage ()
	{
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			N_Advanced.SetActive (false);
			if (OnlyOnce3) {
				if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce3 = false;
				} else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 

					OnlyOnce3 = false;
				}
			}
		}
		MLoad.SetActive (true);
		Time.timeScale = 1;
		PausePannel.SetActive (false);
		FreeModePausePannel.SetActive (false);
		RCCMainCamera.SetActive (false);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage", 1);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
		PlayerPrefs.SetInt ("Level", 0);
		Application.LoadLevel ("Environment");
	}
}
