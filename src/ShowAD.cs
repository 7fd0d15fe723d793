/*
 * Waits until LanteVexADS.adsAreReady turns true, then copies the icon, heading, body and link of
 * the ad that matches this slot's placement into its quad and texts. Start is a coroutine: it
 * hides the container, polls once per second, and then shows the container again. If the
 * PlayerPrefs key "ADS" equals 1, the whole block is skipped and the container keeps its state
 * from the scene. Content is filled only when isCanvas is true; otherwise the container reappears
 * with whatever it already held.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Fills one ad slot with the promotion for its placement once LanteVexADS reports ready.
/// </summary>
public class ShowAD : MonoBehaviour {
    /// <summary>
    /// Each value picks one of the four LanteVexADS ad entries in Start's switch.
    /// </summary>
    public enum placements { MainMenu, Loading, Gameplay, Panels};
    public placements thisAdPlacement;
    public bool isCanvas;
    public GameObject adContainer;
    public GameObject icon_quad;
    public Text heading;
    public Text body;

    /// <summary>
    /// Set only inside Start's switch, so it stays null when ADS is 1, when isCanvas is false, or
    /// before the ads are ready.
    /// </summary>
    private string adLinkToOpen;

	// Use this for initialization
	IEnumerator Start () {
        // A missing key reads as 0, so on a fresh install this block runs and ads are shown.
        if (!(PlayerPrefs.GetInt("ADS")== 1))
        {
            adContainer.SetActive(false);

            // The poll has no timeout: while adsAreReady stays false, the container stays hidden
            // and the coroutine keeps waiting.
            while (LanteVexADS.adsAreReady == false)
            {
                yield return new WaitForSeconds(1);
            }
            adContainer.SetActive(true);

            if (isCanvas == true)
            {
                switch (thisAdPlacement)
                {
                    case placements.MainMenu:
                        // Reading .material gives this renderer its own material instance, so
                        // setting the texture does not change other quads that share the original
                        // material.
                        icon_quad.GetComponent<MeshRenderer>().material.mainTexture = LanteVexADS.mainMenuAD.ad_Icon;
                        heading.text = LanteVexADS.mainMenuAD.ad_heading;
                        body.text = LanteVexADS.mainMenuAD.ad_body;
                        adLinkToOpen = LanteVexADS.mainMenuAD.ad_link;
                        break;

                    case placements.Loading:
                        icon_quad.GetComponent<MeshRenderer>().material.mainTexture = LanteVexADS.loadingScreenAD.ad_Icon;
                        heading.text = LanteVexADS.loadingScreenAD.ad_heading;
                        body.text = LanteVexADS.loadingScreenAD.ad_body;
                        adLinkToOpen = LanteVexADS.loadingScreenAD.ad_link;
                        break;

                    case placements.Gameplay:
                        icon_quad.GetComponent<MeshRenderer>().material.mainTexture = LanteVexADS.gameplayAD.ad_Icon;
                        heading.text = LanteVexADS.gameplayAD.ad_heading;
                        body.text = LanteVexADS.gameplayAD.ad_body;
                        adLinkToOpen = LanteVexADS.gameplayAD.ad_link;
                        break;

                    case placements.Panels:
                        icon_quad.GetComponent<MeshRenderer>().material.mainTexture = LanteVexADS.panelsAD.ad_Icon;
                        heading.text = LanteVexADS.panelsAD.ad_heading;
                        body.text = LanteVexADS.panelsAD.ad_body;
                        adLinkToOpen = LanteVexADS.panelsAD.ad_link;
                        break;
                }

            }//Ad is on sceenspace Canvas - Use content of an exotic AD
        }  



    }

    public void ADLinkOpenButton()
    {
        Application.OpenURL(adLinkToOpen);
    }
}
