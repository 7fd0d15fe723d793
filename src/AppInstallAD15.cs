/*
 * Requests a native app-install ad at start, unless the stored ADS value is 1, and displays only
 * the icon on a quad. The loader callbacks keep the ad and set flags. Update converts those flags
 * into container visibility and the icon texture one frame or more later.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

/// <summary>
/// Icon-only native ad panel.
/// </summary>
public class AppInstallAD15 : MonoBehaviour {
	public GameObject AdContainer;
	public GameObject AdIconQuad;


	NativeAppInstallAd appInstallAd;
	volatile bool appInstallAdLoaded = false, appInstallAdFailed = false;
	public static bool adOn = false;


	void Start() {
		// PlayerPrefs gives 0 for an unset ADS key, so any value other than 1 requests an ad.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			adOn = false;
			LoadAD ();
		}
	}

	// Update is called once per frame
	void Update () {
		if (appInstallAdLoaded) {
			appInstallAdLoaded = false;
			AdContainer.SetActive (true);
			AdIconQuad.GetComponent<MeshRenderer> ().material.mainTexture = appInstallAd.GetIconTexture ();

			appInstallAd.RegisterIconImageGameObject (AdIconQuad);

		}
		if (appInstallAdFailed) {
			appInstallAdFailed = false;
			AdContainer.SetActive (false);
		}
	}

	private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{

		// The container and the icon appear on the next frame.
		appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
		adOn = true;


	}



	private void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}

	/// <summary>
	/// A fresh loader is built on each call with both handlers attached, so calling it again starts
	/// another independent request.
	/// </summary>
	public void LoadAD() {
		GoogleMobileAds.Api.AdLoader adLoader = new AdLoader.Builder ("YOUR_AD_UNIT_ID").ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += this.HandleNativeAdFailed;
		adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
		adLoader.LoadAd (new AdRequest.Builder ().Build ());
	}
}
