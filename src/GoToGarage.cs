/*
 * Acts as a timed hand-off to the Garage scene: at two seconds t2 shows a top banner and one
 * full-screen ad, and at three seconds t1 removes that banner and loads the scene.
 */
using UnityEngine;
using admob;
using StartApp;

public class GoToGarage : MonoBehaviour {
 private bool OnlyOnce;
// Use this for initialization
void Start () {
	Invoke ("t1", 3);
	OnlyOnce = true;
	Invoke ("t2", 2);
}

void t2()
{
	// An unset ADS preference reads as 0, so ads show unless it holds 1.
	if (PlayerPrefs.GetInt("ADS")!=1) {
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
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
	Application .LoadLevel ("Garage");
}
}
