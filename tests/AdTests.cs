using GoogleMobileAds.Api;

/// <summary>
/// The native ad panels, the house-ad slots and the back key.
/// </summary>
public class AdTests : Play
{
	readonly Texture2D icon = new Texture2D ();

	/// <summary>
	/// Hidden before every test, so On("AdContainer") proves a panel turned it on.
	/// </summary>
	public AdTests () => Set ("AdContainer", false);

	[Fact]
	public void NativeAdFillsEveryPanel ()
	{
		AdLoader.Serve ("Bus Rush", "Drive today", icon);
		var main = Add<AppInstallAD> ();
		engine.Run (0);
		On ("AdContainer");
		Assert.True (AppInstallAD.adOn);
		Assert.Same (icon, Part ("AdIconQuad").GetComponent<MeshRenderer> ().material.mainTexture);
		Assert.Equal ("Bus Rush", main.adHeadingText.text);
		Assert.Equal ("Drive today", main.adBodyText.text);
		foreach (var view in new [] { "icon view: AdIconQuad", "headline view: adHeadingText", "body view: adBodyText" })
			Assert.Contains (view, Log);
		foreach (var panel in new [] { typeof (AppInstallAD1), typeof (AppInstallAD2), typeof (AppInstallAD10), typeof (AppInstallAD11), typeof (AppInstallAD12), typeof (AppInstallAD13), typeof (AppInstallAD14), typeof (AppInstallAD15) }) {
			// Resetting the container and the icon before each panel makes each assertion depend
			// on that panel alone.
			Set ("AdContainer", false);
			Part ("AdIconQuad").GetComponent<MeshRenderer> ().material.mainTexture = null;
			Add (panel);
			engine.Run (0);
			On ("AdContainer");
			Assert.Same (icon, Part ("AdIconQuad").GetComponent<MeshRenderer> ().material.mainTexture);
		}
		// Nine icon views: AppInstallAD plus the eight panels in the loop, one each.
		Assert.Equal (9, Count ("icon view: AdIconQuad"));
		var both = Add<NativeAds> ();
		both.LoadAD ();
		engine.Run (0);
		Assert.Equal ("Bus Rush", both.adHeading.text);
		Assert.Same (icon, both.adIconMaterial.mainTexture);
		Assert.Contains ("logo view: adIconQuad", Log);
		Assert.Contains ("icon view: adIconQuad", Log);
	}

	[Fact]
	public void FailedNativeAdHidesItsPanel ()
	{
		Set ("AdContainer", true);
		Add<AppInstallAD1> ();
		engine.Run (0);
		Off ("AdContainer");
		Assert.False (AppInstallAD1.adOn);
	}

	[Fact]
	public void HouseAdFillsItsSlotOnceReady ()
	{
		LanteVexADS.mainMenuAD = new HouseAd { ad_Icon = icon, ad_heading = "Menu", ad_body = "m", ad_link = "https://ads.example/menu" };
		LanteVexADS.loadingScreenAD = new HouseAd { ad_heading = "Loading", ad_body = "l", ad_link = "https://ads.example/loading" };
		LanteVexADS.gameplayAD = new HouseAd { ad_heading = "Gameplay", ad_body = "g", ad_link = "https://ads.example/gameplay" };
		LanteVexADS.panelsAD = new HouseAd { ad_heading = "Panels", ad_body = "p", ad_link = "https://ads.example/panels" };
		var feed = new [] { LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD };
		for (int p = 0; p < 4; p++) {
			// Not ready for 2 s keeps the slot hidden; once ready, it fills within 1.05 s.
			LanteVexADS.adsAreReady = false;
			Set ("adContainer", true);
			var slot = Add<ShowAD> ("Slot" + p);
			slot.isCanvas = true;
			// The cast from p follows the feed order: main menu, loading screen, gameplay, panels.
			slot.thisAdPlacement = (ShowAD.placements)p;
			engine.Run (2);
			Off ("adContainer");
			LanteVexADS.adsAreReady = true;
			engine.Run (1.05f);
			On ("adContainer");
			Assert.Equal (feed [p].ad_heading, slot.heading.text);
			Assert.Equal (feed [p].ad_body, slot.body.text);
			// Only the main-menu ad carries an icon, so the other three expect a null texture.
			Assert.Same (feed [p].ad_Icon, Part ("icon_quad").GetComponent<MeshRenderer> ().material.mainTexture);
			slot.ADLinkOpenButton ();
			Assert.EndsWith ("Open URL: " + feed [p].ad_link + Environment.NewLine, Log);
		}
	}

	[Fact]
	public void BackKeyShowsStartAppsAdElseQuits ()
	{
		Add<StartAppBackPlugin> ();
		engine.Run (0);
		// The first Escape shows StartApp's ad and does not quit; the second one quits.
		engine.Release (KeyCode.Escape);
		engine.Run (0);
		Assert.Contains ("StartApp showed", Log);
		Assert.DoesNotContain ("Quit", Log);
		engine.Release (KeyCode.Escape);
		engine.Run (0);
		Assert.Contains ("Quit", Log);
	}
}
