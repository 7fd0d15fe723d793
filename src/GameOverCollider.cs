/*
 * Ends the run when a Player-tagged collider enters this trigger. Unless the ADS preference is 1,
 * it shows a top banner and at most one interstitial, then freezes the bus and shows the GameOver
 * panel.
 */
using UnityEngine;
using Heyzap;
using StartApp;
using admob;
using UnityEngine.Advertisements;

public class GameOverCollider : MonoBehaviour {
	public GameObject Bus;
	public GameObject GameOver;
	private bool OnlyOnce;
	// Use this for initialization
	void Start () {
		OnlyOnce = true;
	}
	void OnTriggerEnter(Collider col){



		if (col.gameObject.tag == "Player")
		{
			if (PlayerPrefs.GetInt ("ADS") != 1) {

				admob.Admob.Instance ().showBannerRelative(admob.AdSize.IABBanner,admob.AdPosition.TOP_CENTER,0,"defaultBanner");

				// OnlyOnce is set true only in Start, so interstitials are limited to the first
				// qualifying entry. Providers are tried in order and the first ready one is shown;
				// the StartApp branch is the fallback and has no readiness check.
				if (OnlyOnce) {
					if (Heyzap.HZInterstitialAd.IsAvailable()) {
						Heyzap.HZInterstitialAd.Show();
						Heyzap.HZInterstitialAd.Fetch();
						OnlyOnce = false;
					}
					else if (Advertisement.IsReady()) {
					Advertisement.Show();
						OnlyOnce = false;
					}
					else if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID")) {
						Vungle.playAd("VUNGLE_PLACEMENT_ID");
						OnlyOnce = false;
					}
					else if (admob.Admob.Instance().isInterstitialReady()) {
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();
						OnlyOnce = false;
					}
					else {
						StartApp.StartAppWrapper.showAd ();
						StartApp.StartAppWrapper.loadAd();
						OnlyOnce = false;
					}


				}
			}

			// The bus is frozen whether or not ads are disabled.
			Bus.GetComponent<RCCCarControllerV2> ().enabled = false;
			Bus.GetComponent<Rigidbody> ().isKinematic = true;
			GameOver.SetActive(true);
		}


	}



}
