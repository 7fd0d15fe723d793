/*
 * Button handlers for a mode-selection menu. Each plays the Click clip and writes the same six
 * PlayerPrefs integer flags (Level, Restart1, Main, Garage, FMode, SMode), which other scripts
 * read; SelectModeCheck, for example, shows its panel only while SMode is 1. The handlers differ
 * in their extras and flag values: FreeMode also shows BlackPannel and FreeModeLoading, LevelMode
 * sets Restart1 to 1, and Back sets Garage to 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectMode : MonoBehaviour
{

	public GameObject FreeModeLoading;
	public GameObject BlackPannel;
	bool OnlyOnce;
    public AudioClip Click;

	// Use this for initialization
	void Start ()
    {
		if (PlayerPrefs.GetInt ("ADS") != 1) {
		}
		OnlyOnce = true;
	}
	
	public void FreeMode()
	{	
		BlackPannel.SetActive (true);
		FreeModeLoading.SetActive (true);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);



	}
	public void LevelMode()
	{	
        AudioSource.PlayClipAtPoint(Click, transform.position);

        PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Restart1", 1);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Garage", 0);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
		print ("Load");

	}


	public void Back()
	{	
		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Garage", 1);
		PlayerPrefs.SetInt ("FMode", 0);
		PlayerPrefs.SetInt ("SMode", 0);
        AudioSource.PlayClipAtPoint(Click, transform.position);

    }

	// Update is called once per frame
	void Update ()
    {

	}
}
