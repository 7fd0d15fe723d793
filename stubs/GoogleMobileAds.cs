// Stand-in for the Google Mobile Ads plug-in's native ads (GoogleMobileAds.Api). No ad server is
// here: a load fails unless the host has handed the stand-in an ad to serve (AdLoader.Serve); then
// every load gets one ad of each kind it asked for, at once. As on a phone, the load's events are
// raised on the SDK's own thread, where an exception is logged. Registering a view is logged.
using System;
using System.Threading;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdLoader
	{
		bool appInstall, content;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<NativeAppInstallAdEventArgs> OnNativeAppInstallAdLoaded;
		public event EventHandler<NativeContentAdEventArgs> OnNativeContentAdLoaded;

		/// <summary>
		/// The ad server's answer for the rest of the run.
		/// </summary>
		public static void Serve (string headline, string body, Texture2D image) =>
			Engine.Current.served = new NativeAd { headline = headline, body = body, image = image };

		public void LoadAd (AdRequest request)
		{
			var ad = Engine.Current.served;
			var sdk = new Thread (() => {
				Engine.sdkThread = true;
				try {
					if (ad == null)
						OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs ());
					if (ad != null && appInstall)
						OnNativeAppInstallAdLoaded?.Invoke (this, new NativeAppInstallAdEventArgs { nativeAd = new NativeAppInstallAd { ad = ad } });
					if (ad != null && content)
						OnNativeContentAdLoaded?.Invoke (this, new NativeContentAdEventArgs { nativeAd = new NativeContentAd { ad = ad } });
				} catch (Exception e) {
					Debug.Log (e.Message);
				}
			});
			sdk.Start ();
			sdk.Join ();
		}

		public class Builder
		{
			readonly AdLoader loader = new AdLoader ();

			public Builder (string adUnitId)
			{
			}

			public Builder ForNativeAppInstallAd ()
			{
				loader.appInstall = true;
				return this;
			}

			public Builder ForNativeContentAd ()
			{
				loader.content = true;
				return this;
			}

			public AdLoader Build () => loader;
		}
	}

	class NativeAd
	{
		internal string headline, body;
		internal Texture2D image;

		internal static void Register (string view, GameObject o) => Debug.Log ("[Ads] AdMob native ad " + view + " view: " + o.name);
	}

	public class NativeAppInstallAd
	{
		internal NativeAd ad;

		public string GetHeadlineText () => ad.headline;

		public string GetBodyText () => ad.body;

		public Texture2D GetIconTexture () => ad.image;

		public void RegisterIconImageGameObject (GameObject o) => NativeAd.Register ("icon", o);

		public void RegisterHeadlineTextGameObject (GameObject o) => NativeAd.Register ("headline", o);

		public void RegisterBodyTextGameObject (GameObject o) => NativeAd.Register ("body", o);
	}

	public class NativeContentAd
	{
		internal NativeAd ad;

		public string GetHeadlineText () => ad.headline;

		public Texture2D GetLogoTexture () => ad.image;

		public void RegisterLogoImageGameObject (GameObject o) => NativeAd.Register ("logo", o);
	}

	public class NativeAppInstallAdEventArgs : EventArgs
	{
		public NativeAppInstallAd nativeAd;
	}

	public class NativeContentAdEventArgs : EventArgs
	{
		public NativeContentAd nativeAd;
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
