/*
 * Requests a native ad that may come back as either an app-install or a content ad, and shows its
 * headline and icon or logo on the assigned text, material and quad. The load handlers only store
 * the ad and raise a volatile flag. Update, which runs each frame, consumes the flag and applies
 * the ad to the UI. Nothing shows until LoadAD has been called and one of its load events has
 * fired.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class NativeAds : MonoBehaviour 
{

    public GameObject adIconQuad;
    public Text adHeading;
    public Material adIconMaterial;
    NativeAppInstallAd appInstallAd;
    NativeContentAd contentAd;
    /// <summary>
    /// Volatile so that a flag written by a load handler is seen by the next read in Update.
    /// </summary>
    volatile bool contentAdLoaded = false;
    volatile bool appInstallAdLoaded = false;



	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

        // Clearing the flag first means each loaded ad is applied once; if both flags are set in
        // one frame, the content ad is handled second and overwrites the heading and texture.
        if (appInstallAdLoaded) {
            appInstallAdLoaded = false;

            adHeading.text = appInstallAd.GetHeadlineText();
            adIconMaterial.mainTexture = appInstallAd.GetIconTexture();

            appInstallAd.RegisterIconImageGameObject(adIconQuad);
        }

        if (contentAdLoaded) {
            contentAdLoaded = false;

            adHeading.text = contentAd.GetHeadlineText();
            adIconMaterial.mainTexture = contentAd.GetLogoTexture();

            contentAd.RegisterLogoImageGameObject(adIconQuad);
        }
       
	}
    private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
    {
        // Stores the ad and raises the flag only, leaving all UI work to Update.
        appInstallAd = args.nativeAd;
        appInstallAdLoaded = true;
    }


    private void HandleNativeContentAdLoaded(object sender, NativeContentAdEventArgs args)
    {
        contentAd = args.nativeAd;
        contentAdLoaded = true;
    }

    public void LoadAD()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // Either format is accepted, and whichever one loads fires its own matching handler.
        AdLoader adLoader = new AdLoader.Builder(adUnitId)
            .ForNativeAppInstallAd()
            .ForNativeContentAd()
            .Build();
        
    
            // Both handlers are subscribed before LoadAd is called, so no load result can arrive
            // unhandled.
            adLoader.OnNativeAppInstallAdLoaded += this.HandleNativeAppInstallAdLoaded;
                adLoader.OnNativeContentAdLoaded += this.HandleNativeContentAdLoaded;


                adLoader.LoadAd(new AdRequest.Builder().Build());
      
    }
}
