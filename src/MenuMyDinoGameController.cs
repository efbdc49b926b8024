/*
 * Handles the My Dino screen's buttons: leaving for the main menu or the coin shop, closing the
 * get-coins panel, and playing the reward video within its limit. Each handler first plays the
 * sound on the object tagged ButtonSound when the Sound preference is 0. The panels and the video
 * component are set by the scene layout.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The My Dino screen: its dinos panel and the get-coins panel.
/// </summary>
public class MenuMyDinoGameController : MonoBehaviour
{
    public GameObject myDinoPanel;
    public GameObject getCoinsPanel;
    public ShowVideoRewarded showVideoRewarded;

    public void OnClickBack()
    {
        // An unset Sound key reads as 0, so the click sound plays unless the key holds another
        // value.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("Main");
    }

    public void OnClickBuyCoins()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The flag is static and outlives the scene load, so it is set before LoadScene for the
        // shop to read.
        BuyCoinsGameController.returnToMain = false;

        SceneManager.LoadScene("MenuBuyCoins");
    }

    public void OnClickBackGetCoins()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Hides the get-coins panel and shows the dinos panel, undoing the BtnGetCoins click.
        getCoinsPanel.SetActive(false);
        myDinoPanel.SetActive(true);
    }

    /// <summary>
    /// The free-coins video, within the limit of 4 videos each 50 minutes.
    /// </summary>
    public void OnClickWatchVideo()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        if (VariablesManager.CanWatchVideoForCoins())
        {
            showVideoRewarded.ShowAd(0);
        }
        else
        {
            // Past the limit no video plays, and a localized alert is shown instead.
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.limitvideos), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
        }
    }
}
