/*
 * Shows a rewarded video ad on request and grants the matching reward when it finishes. ShowAd
 * checks connectivity and ad support, records the requested reward in video and videoId, shows a
 * native progress dialog and starts LoadAd. LoadAd polls until an ad is ready, hides the dialog
 * and shows the ad with HandleShowResult as its callback, which reads the same video field to pick
 * the reward. The progressDialogShowing flag links the parts: while it is set, Escape in Update
 * cancels loading through CancelVideoWhenLoading.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class ShowVideoRewarded : MonoBehaviour
{
    /// <summary>
    /// Set by ShowAd and read by HandleShowResult only when the ad ends, so a second ShowAd call
    /// before then changes which reward the pending ad grants.
    /// </summary>
    private int video;
    private string videoId;
    /// <summary>
    /// True from the moment the dialog is shown until LoadAd hides it or loading is cancelled;
    /// Update and isVideoLoading read it.
    /// </summary>
    private bool progressDialogShowing = false;
    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public void ShowAd(int v)
    {
        //if no INTERNET connection, shows an alert and returns
        if (!AndroidNativeFunctions.isConnectInternet())
        {
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.unabletoconnect), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
            return;
        }

        if (Advertisement.isSupported)
        {
            // Initialize runs on every request, before LoadAd starts polling IsReady.
            Advertisement.Initialize(gameId);
            video = v;
            //0 - COINS / 1 - CONTINUE / 2 - RESTART FROM FLAG
            if (video == 0)
            {
                videoId = "coinsRewardedVideo";
            }else if(video == 1)
            {
                videoId = "video";
            }
            else if(video == 2)
            {
                videoId = "rewardedVideo";
            }

            AndroidNativeFunctions.ShowProgressDialog(LanguageManager.GetString(LanguageManager.videoloading), LanguageManager.GetString(LanguageManager.loading));
            // Set right after the dialog appears so Escape can cancel the wait.
            progressDialogShowing = true;
            StartCoroutine(LoadAd());
        }
        else
        {
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.strangeerrorvideo), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        // Only a Finished result grants a reward; Failed and Skipped both show the same error
        // alert and grant nothing.
        if (result == ShowResult.Finished)
        {
            // Adds 30 to the stored Coins count, which defaults to 0: a player with 100 coins ends
            // with 130.
            if(video == 0)
            {
                //GIVE COINS
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 30);
                AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.receivedcoins), LanguageManager.GetString(LanguageManager.coinsreward), LanguageManager.GetString(LanguageManager.ok), null, null, null);
                // Clears the flag and hides the dialog after the reward.
                CancelVideoWhenLoading();
                VariablesManager.VideoForCoinsCompleted();
            } else if (video == 1)
            {
                //GIVE CONTINUE
                if (SceneManager.GetActiveScene().name == "Armageddon")
                {
                    // The Armageddon scene gets the continue through its own controller; every
                    // other scene uses the infinite-mode controller.
                    GameObject.FindWithTag("GameController").GetComponent<ArmageddonGameController>().OnContinueAfterWatchingAd();
                }
                else
                {
                    GameObject.FindWithTag("GameController").GetComponent<InfinitModeGameController>().OnContinueAfterWatchingAd();
                }

                CancelVideoWhenLoading();
            }
            else if(video == 2)
            {
                //RESTART FROM FLAG
                GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>().StartFromFlag();
                CancelVideoWhenLoading();
            }
        }
        else if (result == ShowResult.Failed)
        {
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.strangeerrorvideo), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
        }
        else if (result == ShowResult.Skipped)
        {
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.strangeerrorvideo), LanguageManager.GetString(LanguageManager.ouch), LanguageManager.GetString(LanguageManager.ok), null, null, null);
        }
        

    }

    IEnumerator LoadAd(){

        // Waits in 0.5-second steps with no limit; the loop ends only when an ad is ready or
        // CancelVideoWhenLoading stops the coroutine.
        while (!Advertisement.IsReady())
        {
            yield return new WaitForSeconds(0.5f);
        }
        
        var options = new ShowOptions { resultCallback = HandleShowResult };

        if (Advertisement.IsReady())
        {
            AndroidNativeFunctions.HideProgressDialog();
            progressDialogShowing = false;
            // videoId selects the placement that ShowAd chose.
            Advertisement.Show(videoId, options);
        }
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (progressDialogShowing)
            {
                CancelVideoWhenLoading();
            }
            else
            {
                // Leaves My Dino's coins panel; the other scenes' GameController has no
                // MenuMyDinoGameController and handles the back key itself.
                MenuMyDinoGameController myDino = GameObject.FindGameObjectWithTag("GameController").GetComponent<MenuMyDinoGameController>();
                if (myDino != null)
                {
                    myDino.OnClickBackGetCoins();
                }
            }
        }

    }

    public void CancelVideoWhenLoading()
    {
        // Stopping LoadAd here means no ad is shown after the player cancels.
        StopAllCoroutines();
        AndroidNativeFunctions.HideProgressDialog();
        progressDialogShowing = false;
    }

    public bool isVideoLoading()
    {
        return progressDialogShowing;
    }
}
