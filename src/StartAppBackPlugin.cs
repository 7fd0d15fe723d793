using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
   
    // Use this for initialization
    void Start()
    {
        // Loads the exit ad up front so the first back press can show it.
        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // False means no ad was shown, so the app quits.
            if(StartApp.StartAppWrapper.onBackPressed(gameObject.name) ==false)
            {
                exit();
            }
        }

    }

    private void exit()
    {
        Application.Quit();
    }
}
