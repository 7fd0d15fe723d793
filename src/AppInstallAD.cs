/*
 * Requests one native app-install ad at start, unless the saved ADS value is 1, and fills a panel
 * with the ad's headline, body text and icon. The loader callbacks only store the ad and set flags
 * and the shared adOn. Update turns those flags into Unity object changes on a following frame.
 * The panel shows when a load succeeds and hides when it fails.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class AppInstallAD : MonoBehaviour {
	public GameObject AdContainer;
	public GameObject AdIconQuad;
	public Text adHeadingText;
	public Text adBodyText;

	NativeAppInstallAd appInstallAd;
	/// <summary>
	/// Volatile so that a flag written in a loader callback is seen by the next read in Update.
	/// </summary>
	volatile bool appInstallAdLoaded = false, appInstallAdFailed = false;
	public static bool adOn = false;


	void Start() {
		// GetInt returns 0 for a missing key, so ads are requested unless ADS was saved as exactly
		// 1.
		if (PlayerPrefs.GetInt ("ADS") != 1) {
			adOn = false;
			LoadAD ();
		}
	}

	// Update is called once per frame
	void Update () {
		// The flag is cleared first, so the filling and registration run once for each loaded ad.
		if (appInstallAdLoaded) {
			appInstallAdLoaded = false;
			AdContainer.SetActive (true);

			adHeadingText.text = appInstallAd.GetHeadlineText ();
			adBodyText.text = appInstallAd.GetBodyText ();
			AdIconQuad.GetComponent<MeshRenderer> ().material.mainTexture = appInstallAd.GetIconTexture ();

			appInstallAd.RegisterIconImageGameObject (AdIconQuad);
			appInstallAd.RegisterHeadlineTextGameObject (adHeadingText.gameObject);
			appInstallAd.RegisterBodyTextGameObject (adBodyText.gameObject);
		
	}
		// If both flags are set before one Update, the panel is filled and shown, then hidden
		// again in the same frame.
		if (appInstallAdFailed) {
			appInstallAdFailed = false;
			AdContainer.SetActive (false);
		}
	}

	private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{

		appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
		adOn = true;
	

	}



	// Callback for when a native ad fails to load.
	private void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}

	public void LoadAD() {
		GoogleMobileAds.Api.AdLoader adLoader = new AdLoader.Builder ("YOUR_AD_UNIT_ID").ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += this.HandleNativeAdFailed;
		adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
		adLoader.LoadAd (new AdRequest.Builder ().Build ());
	}
}
