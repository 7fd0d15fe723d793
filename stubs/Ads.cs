// Stand-ins for the ad networks (Unity Ads, AdMob's plug-in, StartApp, Heyzap, Vungle) and the
// house-ad feed LanteVexADS. No ad server is here: each network starts with no ad ready, its own
// load call makes one ready, and showing uses it up and logs which network showed what. Where no
// called member loads an ad, one host member (MakeReady) stands for the server's answer; the feed's
// fields are set by the host.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady () => Engine.Current.AdReady ("Unity Ads");

		public static void Show () => Engine.Current.ShowAd ("Unity Ads", "a video ad");

		public static void MakeReady () => Engine.Current.LoadAd ("Unity Ads");
	}
}

namespace admob
{
	public class Admob
	{
		static readonly Admob instance = new Admob ();

		public static Admob Instance () => instance;

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName) =>
			Debug.Log ("[Ads] AdMob banner " + instanceName + " shown: " + size.name + ", " + position);

		public void removeBanner (string instanceName) => Debug.Log ("[Ads] AdMob banner " + instanceName + " removed");

		public bool isInterstitialReady () => Engine.Current.AdReady ("AdMob");

		public void showInterstitial () => Engine.Current.ShowAd ("AdMob", "an interstitial");

		public void loadInterstitial () => Engine.Current.LoadAd ("AdMob");
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize { name = "Banner" }, IABBanner = new AdSize { name = "IABBanner" };
		internal string name;
	}

	public enum AdPosition { TOP_CENTER }
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd () => Engine.Current.LoadAd ("StartApp");

		public static void showAd () => Engine.Current.ShowAd ("StartApp", "an interstitial");

		/// <summary>
		/// Shows the loaded ad and answers true, or answers false when there is none.
		/// </summary>
		public static bool onBackPressed (string gameObjectName)
		{
			if (!Engine.Current.AdReady ("StartApp"))
				return false;
			Engine.Current.ShowAd ("StartApp", "a back-press ad");
			return true;
		}
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool IsAvailable () => Engine.Current.AdReady ("Heyzap");

		public static void Show () => Engine.Current.ShowAd ("Heyzap", "an interstitial");

		public static void Fetch () => Engine.Current.LoadAd ("Heyzap");
	}
}

public static class Vungle
{
	public static bool isAdvertAvailable (string placementId) => Engine.Current.AdReady ("Vungle");

	public static void playAd (string placementId) => Engine.Current.ShowAd ("Vungle", "an ad for " + placementId);

	public static void MakeReady () => Engine.Current.LoadAd ("Vungle");
}

/// <summary>
/// The house-ad feed: not ready, with no placements, until the host fills it.
/// </summary>
public static class LanteVexADS
{
	public static bool adsAreReady;
	public static HouseAd mainMenuAD, loadingScreenAD, gameplayAD, panelsAD;
}

public class HouseAd
{
	public Texture ad_Icon;
	public string ad_heading, ad_body, ad_link;
}
