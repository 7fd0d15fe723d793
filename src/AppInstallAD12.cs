using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

/// <summary>
/// Icon-only native ad panel.
/// </summary>
public class AppInstallAD12 : MonoBehaviour {
	public GameObject AdContainer;
	public GameObject AdIconQuad;

	NativeAppInstallAd appInstallAd;
	volatile bool appInstallAdLoaded = false, appInstallAdFailed = false;
	public static bool adOn = false;


	void Start() {
		// A saved "ADS" value of one turns ads off, so the panel makes no request.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			adOn = false;
			LoadAD ();
		}
	}

	// Update is called once per frame
	void Update () {
		// Clearing the flag first means one load fills the icon once, on the main thread.
		if (appInstallAdLoaded) {
			appInstallAdLoaded = false;
			AdContainer.SetActive (true);

			AdIconQuad.GetComponent<MeshRenderer> ().material.mainTexture = appInstallAd.GetIconTexture ();

			// Only the icon is registered, so only taps on it reach the ad SDK as clicks.
			appInstallAd.RegisterIconImageGameObject (AdIconQuad);

		}
		if (appInstallAdFailed) {
			appInstallAdFailed = false;
			AdContainer.SetActive (false);
		}
	}

	private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{

		// Update shows the container once an ad loads; a failed load hides it.
		appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
		adOn = true;


	}



	// Callback for when a native ad fails to load.
	private void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}

	/// <summary>
	/// Each call creates a new loader and sends one native app-install request.
	/// </summary>
	public void LoadAD() {
		GoogleMobileAds.Api.AdLoader adLoader = new AdLoader.Builder ("YOUR_AD_UNIT_ID").ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += this.HandleNativeAdFailed;
		adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
		adLoader.LoadAd (new AdRequest.Builder ().Build ());
	}
}
