/*
 * Counts Seconds down once per accumulated second of scaled time, writing the value to TimeR
 * before each decrement; the static timestop flag pauses the count. When Seconds reaches -2, it
 * shows one interstitial unless ADS is 1, freezes the player, sets timeScale to 0 and shows
 * GameOver1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;
using admob;

public class GameTime : MonoBehaviour
{
	public GameObject N_Advanced;
	public GameObject PlayerObject;
	public Text TimeR;

	public static bool timestop;
	public GameObject GameOver1;
	public int Seconds = 5;
	public float at;
	private float differences;
	public bool showgui;
	private bool OnlyOnce;

	void Start()
	{
		OnlyOnce = true;
		Time.timeScale = 1;
		timestop = true;
	}
	void Update()
	{
		at = at + Time.deltaTime; 

		// at is reset to 0 rather than reduced by 1, so any leftover fraction of a second is
		// dropped.
		if (at >= 1.0f && timestop) {

			TimeR.text = formateTime ();
			Seconds--;
			at=0;
		}
	

	
		// With Seconds at 5, the label shows 00:05 down to 00:00, then 00:00 again for -1 because
		// of the clamp, and this block fires the next second. With timeScale at 0, deltaTime is 0,
		// so Seconds stays at -2 and the block repeats every frame; OnlyOnce keeps the ads to one.
		if (Seconds == -2) {
			if (PlayerPrefs.GetInt ("ADS") != 1) {
				N_Advanced.SetActive (false);
				if (OnlyOnce) {

					if (Heyzap.HZInterstitialAd.IsAvailable()) {
						Heyzap.HZInterstitialAd.Show();
						Heyzap.HZInterstitialAd.Fetch();
						OnlyOnce = false;
					}
					else if (Advertisement.IsReady()) {
						Advertisement.Show();
						OnlyOnce = false;
					}
					else if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID")) {
						Vungle.playAd("VUNGLE_PLACEMENT_ID");
						OnlyOnce = false;
					}
					else if (admob.Admob.Instance().isInterstitialReady()) {
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();
						OnlyOnce = false;
					}
					else {	StartApp.StartAppWrapper.showAd ();
						StartApp.StartAppWrapper.loadAd();
						OnlyOnce = false;
					}

				}
			}
			PlayerObject.GetComponent<RCCCarControllerV2> ().enabled = false;
			PlayerObject.GetComponent<Rigidbody> ().isKinematic = true;
			Time.timeScale = 0;
			GameOver1.SetActive(true);
		}
	}
	string formateTime()
	{
		// Integer division truncates toward zero, so -1 gives 0 minutes; for example, 125 formats
		// as 02:05.
		int minutes = Seconds / 60 ;
		int seconds = Mathf.Max (Seconds, 0) % 60 ;
		return minutes.ToString("D2")+":"+seconds.ToString("D2");
	}
}
