/*
 * Runs one round of the Armageddon endless-runner scene: it fills localised labels, starts the
 * player and background moving, raises the player's speed and score rate over timed stages, and
 * handles pause, game over, a continue offer after an ad, screenshot sharing and menu navigation.
 * Start launches StartGame, which waits half a second, sets gameStarted and then runs
 * ProgresoJuego. LateUpdate adds to the score and the stage timer only while gameStarted is true,
 * so pausing freezes both. PararJuego and ReanudarJuego switch that flag, the player's physics,
 * the background and the camera together. At game over the displayed score text is parsed back as
 * the final score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ArmageddonGameController : MonoBehaviour
{

    #region Variables
    /// <summary>
    /// Starting speed handed to DinoMove in Start; ProgresoJuego later replaces it with fixed
    /// values from 8.25 up to 14.
    /// </summary>
    float velocityDino = 8f;
    float velocityBackground = 3f;
    #region Textos
    public Text scoree;
    public Text best;
    public Text pause;
    public Text pausetwo;
    public Text resume;
    #endregion
    [Space(20)]
    public Text textPuntuacion, textCoins;
    GameObject player;
    bool gameStarted;
    #region ObjetosJuego
    public GameObject buttonPause;
    public Text txtBest, txtScore;
    public GameObject PauseMenu, GameOverMenu, platformSpawner;
    #endregion
    MoveBackground background;
    /// <summary>
    /// timer counts seconds of running play and is reset by each ProgresoJuego stage, aumentar
    /// scales the scoring rate, and puntos holds the fractional score behind the displayed integer.
    /// </summary>
    float timer, timeRequired, aumentar , puntos;
    private GameObject ContinueMenu;
    /// <summary>
    /// Set once a continue has been used; it blocks a second continue offer until the scene is
    /// loaded again.
    /// </summary>
    private bool hasWatchedVideo;
    /// <summary>
    /// Guards ShareScreenshot so taps during a share don't start overlapping captures.
    /// </summary>
    private bool isProcessing;
    #endregion


    #region Metodos
    /// <summary>
    /// Hides the native progress dialog and fills the static labels with localised strings; pause
    /// and pausetwo get the same string.
    /// </summary>
    void Awake()
    {
        AndroidNativeFunctions.HideProgressDialog();
        gameStarted = false;

        #region Textos
        scoree.text = LanguageManager.GetString(LanguageManager.score);
        best.text = LanguageManager.GetString(LanguageManager.best);
        pause.text = LanguageManager.GetString(LanguageManager.pause);
        pausetwo.text = LanguageManager.GetString(LanguageManager.pause);
        resume.text = LanguageManager.GetString(LanguageManager.resume);
        #endregion
    }

    void Start()
    {
        Input.multiTouchEnabled = true;
        StartGame();
        // Shows the saved coin total, 0 when no "Coins" key exists.
        GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins", 0) + string.Empty;
        player = GameObject.FindWithTag("Player");
        player.GetComponent<DinoMove>().SetVelocityDino(velocityDino);
        background = GameObject.FindWithTag("Background").GetComponent<MoveBackground>();
        background.SetVelocityBackground(velocityBackground);
        platformSpawner.SetActive(true);
        // Score multiplier for the first stage; it is set before the coroutine below turns scoring
        // on.
        aumentar = 1f;
        // Scoring and stage progression begin only after this half-second delay.
        StartCoroutine(StartGame());
    }

    public IEnumerator StartGame()
    {
        yield return new WaitForSeconds(.5f);
        gameStarted = true;
        StartCoroutine(ProgresoJuego());
    }

    private void LateUpdate()
    {
        if (gameStarted)
        {
            // Points accrue at 45 per second times aumentar: the first 7-second stage at 1.0 gives
            // about 315, and the next 5 seconds at 1.5 add about 337.5.
            puntos += (aumentar * Time.deltaTime) * 45;
            // The display is truncated to an integer, and ActivateGameOverMenu reads this text
            // back as the final score.
            textPuntuacion.text = string.Empty + (int)puntos;
            timer += Time.deltaTime;
        }

        // Escape pauses a running game; when not running (paused, over or in the start delay) it
        // leaves to the MenuPlay scene.
        if (Input.GetKeyUp("escape"))
        {
            if (gameStarted)
            {
                ActivatePauseMenu();
            }
            else
            {
                OnClickBack();
            }
        }
    }

    /// <summary>
    /// Each stage waits until timer reaches timeRequired, and timer only advances while gameStarted
    /// is true, so paused time never counts. Speed rises 0.25 per stage from 8.25 to 13, then to
    /// 13.5 and a final 14 after 7 + 5×5 + 10×9 + 15×3 + 20×4 = 247 seconds of play.
    /// </summary>
    IEnumerator ProgresoJuego()
    {
        timeRequired = 7;
        // Zeroing timer here starts the stage; LateUpdate does the counting.
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(8.25f);
        aumentar = 1.5f;
        timeRequired = 5;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(8.5f);
        aumentar = 1.75f;
        timeRequired = 5;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(8.75f);
        aumentar = 2f;
        timeRequired = 5;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(9f);
        aumentar = 2.3f;
        timeRequired = 5;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(9.25f);
        aumentar = 2.6f;
        timeRequired = 5;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(9.5f);
        aumentar = 3f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(9.75f);
        aumentar = 3.3f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(10);
        aumentar = 3.6f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(10.25f);
        aumentar = 4f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(10.5f);
        aumentar = 4.3f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(10.75f);
        aumentar = 4.6f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(11f);
        aumentar = 5f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(11.25f);
        aumentar = 5.3f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(11.5f);
        aumentar = 5.6f;
        timeRequired = 10;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(11.75f);
        aumentar = 6f;
        timeRequired = 15;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(12f);
        aumentar = 7.5f;
        timeRequired = 15;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(12.25f);
        aumentar = 9f;
        timeRequired = 15;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(12.5f);
        aumentar = 12f;
        timeRequired = 20;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        // From here on aumentar stays at 12 and only the speed keeps rising.
        player.GetComponent<DinoMove>().SetVelocityDino(12.75f);
        timeRequired = 20;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(13);
        timeRequired = 20;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        player.GetComponent<DinoMove>().SetVelocityDino(13.5f);
        timeRequired = 20;
        timer = 0;
        while (timer < timeRequired)
        {
            yield return null;
        }

        // Last step; the coroutine ends and this speed holds for the rest of the round.
        player.GetComponent<DinoMove>().SetVelocityDino(14);
    }

    /// <summary>
    /// False during the start delay, while paused and after game over.
    /// </summary>
    public bool getIfGameStarted()
    {
        return gameStarted;
    }

    /// <summary>
    /// Stops scoring, hides the pause button and coin display, freezes the background and pins the
    /// player. On a pause (gameOver false) it also freezes the animator and camera; on game over
    /// the animator stays on so the "Die" trigger can play.
    /// </summary>
    private void PararJuego(bool gameOver)
    {
        gameStarted = false;
        buttonPause.SetActive(false);
        background.ModificarBackgroundMoviendose(false);
        // Kinematic mode plus zero velocity keeps the player from falling or drifting while
        // stopped.
        player.GetComponent<Rigidbody2D>().isKinematic = true;
        player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        if (!gameOver)
        {
            player.GetComponent<Animator>().enabled = false;
            Camera.main.GetComponent<CameraMove>().ModificarCameraMoviendose(false);
        }

        player.GetComponent<DinoMove>().SetIfPlayerIsMoving(false);
        textCoins.gameObject.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Undoes PararJuego, including the animator and camera that only the pause path turned off.
    /// </summary>
    void ReanudarJuego()
    {
        gameStarted = true;
        buttonPause.SetActive(true);
        background.ModificarBackgroundMoviendose(true);
        textCoins.gameObject.transform.parent.gameObject.SetActive(true);
        player.GetComponent<Animator>().enabled = true;
        player.GetComponent<Rigidbody2D>().isKinematic = false;
        player.GetComponent<DinoMove>().SetIfPlayerIsMoving(true);
        Camera.main.GetComponent<CameraMove>().ModificarCameraMoviendose(true);
    }

    public void ActivateGameOverMenu()
    {
        // A stored "Sound" value of 0 means sound is on; it is also the default when the key is
        // missing.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("DieSound").GetComponent<AudioSource>().Play();
        }

        PararJuego(true);
        GameOverMenu.SetActive(true);
        player.GetComponent<Animator>().SetTrigger("Die");
        textPuntuacion.gameObject.SetActive(false);
        textCoins.gameObject.transform.parent.gameObject.SetActive(false);
        // The score comes from the displayed text, so it is the truncated integer, not puntos.
        VariablesManager.UpdateStats(VariablesManager.Scene.armageddon, int.Parse(textPuntuacion.text));
        VariablesManager.NewScoreArmageddonMode(int.Parse(textPuntuacion.text));
        txtScore.text = textPuntuacion.text;
        txtBest.text = VariablesManager.ShowBestScoreArmageddonMode().ToString();

        bool doesPlayerScoreGoodEnough = false;
        int best = VariablesManager.ShowBestScoreArmageddonMode();
        int score = int.Parse(textPuntuacion.text);

        // The continue offer depends on how close the score is to the best. For example, best 6000
        // and score 3000 gives 3000 + 3500 = 6500 > 6000, so it is offered. A best under 1000
        // never qualifies, and a best of 14000 or more needs a score above 8500.
        if (best < 1000)
        {
            //If the best is less than 1000 it will not be accepted to show
        }
        else if (best < 5000 && best >= 1000)
        {
            // if score is almost to reach best then show
            if (score + 2000 > best)
            {
                doesPlayerScoreGoodEnough = true;
            }
        }
        else if (best < 9000 && best >= 5000)
        {
            // if score is almost to reach best then show
            if (score + 3500 > best)
            {
                doesPlayerScoreGoodEnough = true;
            }
        }
        else if (best < 14000 && best >= 9000)
        {
            // if score is almost to reach best then show
            if (score + 6000 > best)
            {
                doesPlayerScoreGoodEnough = true;
            }
        }
        else
        {
            //If the best is more than 14000 and playerScores more than 8500
            if (score > 8500)
            {
                // if score is almost to reach best then show
                doesPlayerScoreGoodEnough = true;
            }
        }


        // Only one continue per scene load, and only for a good enough score.
        if (doesPlayerScoreGoodEnough && !hasWatchedVideo)
        {
            try
            {
                System.DateTime now = System.DateTime.Now;
                // Reads the DateTime.ToBinary stamp written by OnContinueAfterWatchingAd; when the
                // key is absent or can't be parsed the conversion throws, and the catch offers the
                // menu without the cooldown.
                System.DateTime endTime = System.DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("TimeArmageddonMode")));

                // Enforces a 3-minute gap between continues.
                if (now.Subtract(endTime).TotalMinutes >= 3)
                {
                    // The prefab is parented under the Canvas; the position is then set in local
                    // space because Instantiate's position argument is in world space.
                    ContinueMenu = (GameObject)Instantiate(Resources.Load("ContinueArmageddonMenu"), new Vector2(0, 505), Quaternion.identity, GameObject.FindWithTag("Canvas").transform);
                    ContinueMenu.transform.localPosition = new Vector2(0, 505);
                }
            }
            catch (Exception)
            {
                ContinueMenu = (GameObject)Instantiate(Resources.Load("ContinueArmageddonMenu"), new Vector2(0, 505), Quaternion.identity, GameObject.FindWithTag("Canvas").transform);
                ContinueMenu.transform.localPosition = new Vector2(0, 505);
            }
        }

        // With no continue offered, the interstitial counter advances. A ContinueMenu destroyed by
        // an earlier continue compares equal to null in Unity, so a second death counts too.
        if(ContinueMenu == null)
        {
            AdsGameController.AumentarParaMostrarIntersticial(2);
        }
    }

    /// <summary>
    /// The pause menu is shown, then the game is halted with the animator and camera frozen.
    /// </summary>
    public void ActivatePauseMenu()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        PauseMenu.SetActive(true);
        PararJuego(false);
    }

    public void OnClickBack()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("MenuPlay");
    }

    public void OnClickHome()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("Main");
    }

    public void OnClickRestart()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("Armageddon");
    }

    public void OnClickResume()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        PauseMenu.SetActive(false);
        ReanudarJuego();
    }

    /// <summary>
    /// Uses the localised share text and chooser title.
    /// </summary>
    public void OnClickShare()
    {
        if(!isProcessing)
        {
            StartCoroutine(ShareScreenshot(LanguageManager.GetString(LanguageManager.shareTextArmageddon),LanguageManager.GetString(LanguageManager.shareTitle)));
        }
    }

    IEnumerator ShareScreenshot(string extratext, string extratitle)
    {
        isProcessing = true;
        // Waits for the end of the frame so the capture contains the fully rendered frame; the 2
        // is the supersize factor.
        yield return new WaitForEndOfFrame();
        ScreenCapture.CaptureScreenshot("screenshot.png", 2);
        // The path assumes the capture lands under persistentDataPath, where a relative name is
        // written on mobile.
        string destination = System.IO.Path.Combine(Application.persistentDataPath, "screenshot.png");
        // Realtime wait gives the file time to be written and still runs if timeScale is 0.
        yield return new WaitForSecondsRealtime(0.3f);

        // Builds an Android ACTION_SEND intent through JNI with the PNG as EXTRA_STREAM and the
        // text as EXTRA_TEXT, then opens a chooser; this is skipped in the editor.
        if (!Application.isEditor)
        {
            //Create Intent to share file with Android
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), extratext);
            intentObject.Call<AndroidJavaObject>("setType", "image/png");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, extratitle);
            currentActivity.Call("startActivity", chooser);

            // Keeps isProcessing set a little longer so repeat taps while the chooser opens are
            // ignored.
            yield return new WaitForSecondsRealtime(1f);
        }
        isProcessing = false;
    }

    public void OnClickRanking()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        GooglePlayGamesController.ShowLeaderboardsUI("YOUR_LEADERBOARD_ID");
    }

    public void OnClickRate()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // Same Resources-prefab pattern as the continue menu: parented to the Canvas, then placed
        // in local space.
        GameObject rateMenu = (GameObject)Instantiate(Resources.Load("RateMenu"), new Vector2(0, 505), Quaternion.identity, GameObject.FindWithTag("Canvas").transform);
        rateMenu.transform.localPosition = new Vector2(0, 505);

    }

    /// <summary>
    /// Resumes after a rewarded ad: it marks the continue as used, removes the offer, stamps the
    /// cooldown time and swaps the game-over screen for the pause menu, so play restarts only when
    /// the player taps Resume. The player, animator, platforms and DinoInfinitMode counter are
    /// reset, while puntos and the current stage carry on.
    /// </summary>
    public void OnContinueAfterWatchingAd()
    {
        hasWatchedVideo = true;
        Destroy(ContinueMenu.gameObject);
        // This stamp is what the 3-minute check in ActivateGameOverMenu reads.
        PlayerPrefs.SetString("TimeArmageddonMode", System.DateTime.Now.ToBinary().ToString());
        GameOverMenu.SetActive(false);
        ActivatePauseMenu();
        // Puts the player back at y 0 (z −2) on its current x so it doesn't restart at the spot
        // where it died.
        player.transform.position = new Vector3(player.transform.position.x, 0, -2);
        player.GetComponent<Animator>().Rebind();
        player.GetComponent<Animator>().SetTrigger("StartJumping");
        player.GetComponent<Animator>().SetBool("IsWalking", true);
        textPuntuacion.gameObject.SetActive(true);
        platformSpawner.GetComponent<platformSpawner>().ReiniciarPlataformas();
        player.GetComponent<DinoInfinitMode>().setIntTo0();
    }
    #endregion

}
