/*
 * Acts as a timed hand-off to the MainMenu scene: at two seconds t2 shows an IAB-sized top banner
 * and one full-screen ad, and at three seconds t1 removes it by name and loads the scene.
 */
using UnityEngine;
using admob;
using StartApp;

public class GoToMainMenu : MonoBehaviour {
    private bool OnlyOnce;
	// Use this for initialization
	void Start () {
		Invoke ("t1", 3);
		OnlyOnce = true;
		Invoke ("t2", 2);
	}

	void t2()
	{
		if (PlayerPrefs.GetInt("ADS")!=1) {
			Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_CENTER, 0,"defaultBanner");
				if(OnlyOnce)
				{
				if (Admob.Instance().isInterstitialReady())
				{
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					OnlyOnce=false;
				}
				else
				{
					// The fallback runs when the AdMob interstitial has not loaded.
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					OnlyOnce=false;
				}
				}
		}
	}

	void t1()
	{
		Admob.Instance().removeBanner ("defaultBanner");
		Application .LoadLevel ("MainMenu");
	}
}
