using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

/// <summary>
/// Same ad flow as the main panel, but only the icon is shown.
/// </summary>
public class AppInstallAD1 : MonoBehaviour {
	public GameObject AdContainer;
	public GameObject AdIconQuad;

	NativeAppInstallAd appInstallAd;
	volatile bool appInstallAdLoaded = false, appInstallAdFailed = false;
	public static bool adOn = false;


	void Start() {
		// A saved "ADS" value of one means ads are off, so no request is sent for this panel.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			adOn = false;
			LoadAD ();
		}
	}

	// Update is called once per frame
	void Update () {
		// Content is applied on the main thread in Update, once for each loaded ad.
		if (appInstallAdLoaded) {
			appInstallAdLoaded = false;
			AdContainer.SetActive (true);
			AdIconQuad.GetComponent<MeshRenderer> ().material.mainTexture = appInstallAd.GetIconTexture ();

			// Only the icon view is registered, so only taps on the icon count as ad clicks.
			appInstallAd.RegisterIconImageGameObject (AdIconQuad);

		}
		if (appInstallAdFailed) {
			appInstallAdFailed = false;
			AdContainer.SetActive (false);
		}
	}

	private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{

		// The next Update shows the container and sets the icon texture.
		appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
		adOn = true;

	}



	private void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}

	/// <summary>
	/// Each call builds a new loader and sends one more ad request.
	/// </summary>
	public void LoadAD() {
		GoogleMobileAds.Api.AdLoader adLoader = new AdLoader.Builder ("YOUR_AD_UNIT_ID").ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += this.HandleNativeAdFailed;
		adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
		adLoader.LoadAd (new AdRequest.Builder ().Build ());
	}
}
