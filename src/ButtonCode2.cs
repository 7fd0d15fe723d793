/*
 * Handles the pause-menu and level-complete buttons: most handlers play a click sound, then switch
 * panels, Time.timeScale, saved PlayerPrefs flags or the loaded scene. Unless the saved int "ADS"
 * is 1, most handlers also show a top-center banner. Pause additionally tries one interstitial, at
 * most once per instance. Pause sets timeScale to 0, and every handler that loads a scene sets it
 * back to 1 first.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using StartApp;
using Heyzap;
public class ButtonCode2 : MonoBehaviour {
	public AudioClip Click;
	public GameObject PausePannel;
	public GameObject LevelComplete;
	public GameObject LevelSelectionPannel;
	/// <summary>
	/// Set true in Start and cleared by any interstitial attempt in Pause, so later pauses in the
	/// same scene only show the banner.
	/// </summary>
	private bool OnlyOnce;

	void Start ()
	{
		OnlyOnce = true;
	}

	public void Pause ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// GetInt returns 0 for a missing key, so ads run unless "ADS" has been saved as exactly 1.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");

			if (OnlyOnce) {
				// Sources are tried in a fixed order and only the first that reports ready is
				// shown; the final branch shows without a readiness check, so the flag is always
				// cleared here. Sources that were shown then start loading their next ad.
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
				} else if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce = false;
				} else{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd(); 
					OnlyOnce = false;
				}
		}
		}
		PausePannel.SetActive (true);
		// Freezes time-scaled motion while paused; Resume restores 1.
		Time.timeScale = 0;
	}

	public void Resume ()
	{
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		}	

		AudioSource.PlayClipAtPoint (Click, transform.position);
		PausePannel.SetActive (false);
		Time.timeScale = 1;
	}

	public void Restart ()
	{
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			Admob.Instance().showBannerRelative(AdSize.Banner , AdPosition.TOP_CENTER, 0,"defaultBanner");
		}
		// Set before the reload; static fields keep their value across Application.LoadLevel.
		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Restart", 0);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// timeScale is global, so without this reset a paused 0 would carry into the reloaded
		// scene.
		Time.timeScale = 1;
		Application.LoadLevel ("FreeMode1");
	}

	public void Next ()
	{	
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		}
		// Next loads no scene: it hides the completion panel, stores Level=0 and Restart=1, and
		// shows level selection.
		LevelComplete.SetActive (false);
		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Restart", 1);
		LevelSelectionPannel.SetActive (true);
	}

	public void Main ()
	{
		PlayerPrefs.SetInt ("Restart", 0);
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void MainMenu ()
	{
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// Removes the banner instead of showing it, and does so regardless of the ADS flag.
		Admob.Instance().removeBanner("defaultBanner");
		Application.LoadLevel ("GoToMainMenu");
	}

	public void Garage ()
	{
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		}
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Restart", 0);
		Time.timeScale = 1;
		Application.LoadLevel ("GoToGarage");
	}
}
