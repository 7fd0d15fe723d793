/*
 * Requests a native app-install ad at start, unless the saved ADS value is 1, and presents only
 * the ad's icon, textured onto a quad. The loader callbacks only set flags and adOn. Update reads
 * those flags on a later frame to show the container and set the icon, or to hide the container.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

/// <summary>
/// Icon-only native ad panel.
/// </summary>
public class AppInstallAD13 : MonoBehaviour {
	public GameObject AdContainer;
	public GameObject AdIconQuad;


	NativeAppInstallAd appInstallAd;
	/// <summary>
	/// Volatile because these flags are written in the callbacks and polled in Update.
	/// </summary>
	volatile bool appInstallAdLoaded = false, appInstallAdFailed = false;
	public static bool adOn = false;


	void Start() {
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

		// The container is shown and the icon texture set on the next frame.
		appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
		adOn = true;


	}




	private void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}

	/// <summary>
	/// Each call builds a new loader and subscribes both handlers to it, so repeated calls issue
	/// separate requests, and each one that loads resets the icon.
	/// </summary>
	public void LoadAD() {
		GoogleMobileAds.Api.AdLoader adLoader = new AdLoader.Builder ("YOUR_AD_UNIT_ID").ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += this.HandleNativeAdFailed;
		adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
		adLoader.LoadAd (new AdRequest.Builder ().Build ());
	}
}
