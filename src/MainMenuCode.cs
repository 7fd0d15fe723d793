/*
 * Runs the main menu: most public handlers play the Click sound, then toggle panels, write
 * preferences or open web pages. Update shows BonusPannel each frame until Bonus reads 1, which
 * Claim sets while adding 250 to P. Exit tries at most one full-screen ad per load of this
 * component before showing the exit panel. Start clears any banner left under the shared name
 * defaultBanner.
 */
using UnityEngine.UI;
using admob;
using UnityEngine.Advertisements;
using UnityEngine;
using Heyzap;

public class MainMenuCode : MonoBehaviour {

	public AudioClip Click;
    /// <summary>
    /// Start sets this true and Exit clears it once an ad is shown, which limits Exit to one ad per
    /// load.
    /// </summary>
    private bool OnlyOnce;
	    public GameObject MainMenu;
		public GameObject ExitPannel;
		public GameObject SettingPannel;
		public GameObject SoundOn;
		public GameObject SoundOFF;
        public GameObject BonusPannel;
	
        void Update()
        {
            // The check runs every frame, so Claim's write hides the panel on the next frame
            // without any other code touching it.
            if (PlayerPrefs.GetInt("Bonus") != 1) {BonusPannel.SetActive(true); }
            else {BonusPannel.SetActive(false); }
            
        }


        public void Claim()
        {
            // P reads as 0 when unset; two calls before the panel hides add 500, so P 100 becomes
            // 600.
            PlayerPrefs.SetInt("P", PlayerPrefs.GetInt("P") +250);
            PlayerPrefs.SetInt("Bonus", 1);
        }
	void Start()
	{
		
            Admob.Instance().removeBanner("defaultBanner");
            
		OnlyOnce = true;
	}
    public void SoundOn1()
    {
        
                SoundOn.SetActive(false);
                SoundOFF.SetActive(true);
			   // SoundOn1 hides SoundOn, shows SoundOFF and stores S as 1; SoundOff1 does the
			   // reverse and stores 0.
			   PlayerPrefs.SetInt("S", 1);
		}
    public void SoundOff1()
    {
        

                SoundOn.SetActive(true);
                SoundOFF.SetActive(false);
			    PlayerPrefs.SetInt("S",0);
		}
		
		
		public void play()
		{
			AudioSource.PlayClipAtPoint (Click, transform.position);
            // Resets these preferences, sets Garage to 1 and hides the menu; no scene is loaded
            // here.
            PlayerPrefs.SetInt("Main", 0);
            PlayerPrefs.SetInt("Restart1", 0);
		    PlayerPrefs.SetInt("Garage", 1);
		    PlayerPrefs.SetInt("FMode", 0);
        PlayerPrefs.SetInt("SMode", 0);  
        MainMenu.SetActive(false);
            
			if (PlayerPrefs.GetInt ("ADS") != 1) {}
		}

		public void RateUs()
		{
			AudioSource.PlayClipAtPoint (Click, transform.position);
		
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bus.driver.simulator");
		}
	
		public void More()
		{
			AudioSource.PlayClipAtPoint (Click, transform.position);
			
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		}

		public void PrivacyPolicy()
		{
			AudioSource.PlayClipAtPoint (Click, transform.position);
			
			Application.OpenURL ("https://privacy.example/privacy-policy/");
		}

    public void CarWashAds()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.car.wash.station");
    }

    
        public void Setting()
        {
			if (PlayerPrefs.GetInt("ADS")!=1) 
		{
			}
		        SettingPannel.SetActive(true);
			    AudioSource.PlayClipAtPoint (Click, transform.position);
		}

		public void Exit()
		{
		AudioSource.PlayClipAtPoint (Click, transform.position);
            // Sources are tried in order: Vungle, then Unity Ads, then Heyzap. The first one
            // available is shown and the flag is cleared. If none is ready the flag stays set, so
            // a later Exit tries again.
            if (PlayerPrefs.GetInt("ADS") != 1 && OnlyOnce)
            {
                if (Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
                {
                    Vungle.playAd("VUNGLE_PLACEMENT_ID");
                    OnlyOnce = false;
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    OnlyOnce = false;
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Show();
                    // Fetch after Show requests the next Heyzap interstitial.
                    HZInterstitialAd.Fetch();
                    OnlyOnce = false;
                }
            }
            // The exit panel opens whether or not an ad played.
            ExitPannel.SetActive(true);
		}

		public void Yes()
		{
        Admob.Instance().removeBanner("defaultBanner");
			AudioSource.PlayClipAtPoint (Click, transform.position);
		// Application.Quit has no effect in the editor, so there Yes only removes the banner and
		// plays the sound.
		Application.Quit ();
		}
		public void No()
		{
        Admob.Instance().removeBanner("defaultBanner");
			AudioSource.PlayClipAtPoint (Click, transform.position);
                if (PlayerPrefs.GetInt("ADS") != 1)
            {
              
            }
            ExitPannel.SetActive(false);
		}
		public void Back()
		{
			 if (PlayerPrefs.GetInt("ADS") != 1)
            {
               
            }
            AudioSource.PlayClipAtPoint (Click, transform.position);
            Admob.Instance().removeBanner("defaultBanner");
	SettingPannel.SetActive(false);
		}
    

}
