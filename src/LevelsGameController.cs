/*
 * Runs one level scene. On load it reads the level number from the digits of the LevelText label
 * and localizes the title, the attempt banner and the pause, completion and game-over menus. It
 * then starts the player and background at the configured velocity. Static fields carry the
 * attempt count and the restart-from-flag mode across reloads of the same level, and are reset
 * when a different level loads. Game over either reloads the scene, shows the game-over menu while
 * an ad is showing, or offers a restart from the flag. PararJuego and EncenderJuego stop and
 * resume play.
 */
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelsGameController : MonoBehaviour
{
    /// <summary>
    /// Scene objects wired in the Inspector; the bend, jump and pause buttons are hidden whenever
    /// play is stopped and shown again when it resumes.
    /// </summary>
    public GameObject PauseMenu, GameOverMenu, WhatToDoMenu, GameCompletedMenu, bendButton, jumpButton;
    private GameObject btnPause;
    private bool gameStarted;
    private GameObject player;
    /// <summary>
    /// Speed handed to the player and background at start; it also scales how fast the attempt
    /// banner slides off screen.
    /// </summary>
    public float velocity;
    /// <summary>
    /// Looked up by the Flag tag in Start or StartFlag; ActivateGameOverMenu reads its
    /// hasPlayerReachedFlag, so it must be set before the player can die.
    /// </summary>
    private FlagController flag;
    public GameObject titleLevel;
    public GameObject levelAttempt;
    /// <summary>
    /// Static, so it survives reloading the scene: each game over adds one, and Awake puts it back
    /// to 1 only when a different level number loads.
    /// </summary>
    private static int numberLevelAttempt = 1;
    /// <summary>
    /// Level number from the last Awake. Awake compares the new number against it before
    /// overwriting it, to detect a change of level. It also picks the menu scene and the next
    /// level's scene.
    /// </summary>
    private static int currentLevel;
    /// <summary>
    /// Restart-from-flag mode and its remaining tries; set by StartFromFlag, counted down by
    /// StartFlag, and cleared on level completion or a change of level.
    /// </summary>
    private static bool startFromFlag;
    private static int flagAttempts;
    /// <summary>
    /// Compared with the star thresholds when the level is completed.
    /// </summary>
    public int coinsAcquired;

    private void Awake()
    {
        // Keeps only the digits of the LevelText label, so "Level 7" gives 7; a label with no
        // digits makes int.Parse throw. A different number means a new level, so flag mode and the
        // attempt count start over, while a reload of the same level keeps them.
        if (currentLevel != int.Parse(Regex.Replace(GameObject.FindWithTag("LevelText").GetComponent<Text>().text, "[^0-9]+", string.Empty)))
        {
            flagAttempts = 0;
            startFromFlag = false;
            numberLevelAttempt = 1;
        }

        currentLevel = int.Parse(Regex.Replace(GameObject.FindWithTag("LevelText").GetComponent<Text>().text, "[^0-9]+", string.Empty));
        if (titleLevel != null)
        {
            // Levels 1 to 18 each get a localized era name; any other number leaves the title text
            // as set in the scene.
            switch (currentLevel)
            {
                case 1:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlyhadean);
                    break;
                case 2:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middlehadean);
                    break;
                case 3:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.latehadean);
                    break;
                case 4:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlyarchean);
                    break;
                case 5:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middlearchean);
                    break;
                case 6:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.latearchean);
                    break;
                case 7:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlyproterozoic);
                    break;
                case 8:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middleproterozoic);
                    break;
                case 9:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.lateproterozoic);
                    break;
                case 10:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlypaleozoic);
                    break;
                case 11:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middlepaleozoic);
                    break;
                case 12:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.latepaleozoic);
                    break;
                case 13:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlymesozoic);
                    break;
                case 14:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middlemesozoic);
                    break;
                case 15:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.latemesozoic);
                    break;
                case 16:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.earlycenozoic);
                    break;
                case 17:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.middlecenozoic);
                    break;
                case 18:
                    titleLevel.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.latecenozoic);
                    break;
                default:
                    break;
            }
        }

        // The count shown is the static value, so after two deaths on a level the banner reads
        // attempt 3.
        levelAttempt.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.attempt) + numberLevelAttempt;
        // Rewrites the label as the localized level word followed by the same digits, so the
        // number parsed above stays in the text.
        GameObject.FindWithTag("LevelText").GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.level) + Regex.Replace(GameObject.FindWithTag("LevelText").GetComponent<Text>().text, "[^0-9]+", string.Empty); ;
        GameObject.FindWithTag("btnPause").GetComponentInChildren<Text>().text = LanguageManager.GetString(LanguageManager.pause);
        // Menu labels are translated by matching their English scene text exactly; a label whose
        // text differs in any way, even in case, stays as it is.
        Text[] ChildTextPause = PauseMenu.GetComponentsInChildren<Text>();
        if (ChildTextPause != null)
        {
            for (int i = 0; i < ChildTextPause.Length; i++)
            {
                if (ChildTextPause[i].text == "Pause")
                {
                    ChildTextPause[i].text = LanguageManager.GetString(LanguageManager.pause);
                }
                else if (ChildTextPause[i].text == "MENU")
                {
                    ChildTextPause[i].text = LanguageManager.GetString(LanguageManager.menuu);
                }
                else if (ChildTextPause[i].text == "RESUME")
                {
                    ChildTextPause[i].text = LanguageManager.GetString(LanguageManager.resume);
                }
            }
        }

        Text[] ChildTextGameCompleted = GameCompletedMenu.GetComponentsInChildren<Text>();
        if (ChildTextGameCompleted != null)
        {
            for (int i = 0; i < ChildTextGameCompleted.Length; i++)
            {
                if (ChildTextGameCompleted[i].text == "LEVEL COMPLETED!")
                {
                    ChildTextGameCompleted[i].text = LanguageManager.GetString(LanguageManager.levelcompleted);
                }
                else if (ChildTextGameCompleted[i].text == "MENU")
                {
                    ChildTextGameCompleted[i].text = LanguageManager.GetString(LanguageManager.menuu);
                }
                else if (ChildTextGameCompleted[i].text == "NEXT")
                {
                    ChildTextGameCompleted[i].text = LanguageManager.GetString(LanguageManager.next);
                }
            }
        }

        Text[] ChildTextGameOver = GameOverMenu.GetComponentsInChildren<Text>();
        if (ChildTextGameOver != null)
        {
            for (int i = 0; i < ChildTextGameOver.Length; i++)
            {
                if (ChildTextGameOver[i].text == "Game OVER!")
                {
                    ChildTextGameOver[i].text = LanguageManager.GetString(LanguageManager.gameover);
                }
                else if (ChildTextGameOver[i].text == "MENU")
                {
                    ChildTextGameOver[i].text = LanguageManager.GetString(LanguageManager.menuu);
                }
            }
        }

        Input.multiTouchEnabled = true;
    }

    // Use this for initialization
    public void Start()
    {
        player = GameObject.FindWithTag("Player");
        btnPause = GameObject.FindWithTag("btnPause");

        // In flag mode with tries left, the run begins at the flag through StartFlag. With none
        // left, the mode is cleared and Start calls itself once, which then takes the normal
        // branch below.
        if (startFromFlag)
        {
            if (flagAttempts > 0)
            {
                StartCoroutine(StartFlag());
            }
            else
            {
                startFromFlag = false;
                Start();
            }
        }
        else
        {
            // Normal start: the player and background move at velocity, the coin label shows the
            // saved Coins total, and the attempt banner slides away.
            player.GetComponent<DinoMove>().SetVelocityDino(velocity);
            gameStarted = true;
            btnPause = GameObject.FindWithTag("btnPause");
            GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins", 0) + string.Empty;
            GameObject.FindWithTag("Background").GetComponent<MoveBackground>().SetVelocityBackground(velocity);
            flag = GameObject.FindWithTag("Flag").GetComponent<FlagController>();
            StartCoroutine(SetAsideLevelAttempt());
        }
    }

    /// <summary>
    /// Waits one second, then moves the banner left by 45 × velocity units per second of smoothed
    /// frame time until its local x reaches -800, and then hides it; with velocity 5 that is 225
    /// units per second.
    /// </summary>
    IEnumerator SetAsideLevelAttempt()
    {
        yield return new WaitForSeconds(1);
        while (levelAttempt.gameObject.transform.localPosition.x > -800.0f)
        {
            levelAttempt.gameObject.transform.localPosition = (levelAttempt.gameObject.transform.localPosition + (Vector3.left * 45 * velocity * Time.smoothDeltaTime));
            yield return new WaitForEndOfFrame();
        }
        levelAttempt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resumes a level at the flag. It hides the controls and shows the tries left in the title
    /// before decrementing them, so with 15 tries the title shows 15 and 14 remain. The player is
    /// placed one unit left of the flag and the camera four units right, both keeping their y and
    /// z.
    /// </summary>
    private IEnumerator StartFlag()
    {
        bendButton.SetActive(false);
        jumpButton.SetActive(false);
        btnPause.SetActive(false);
        titleLevel.GetComponent<Text>().text = string.Empty + flagAttempts--;
        flag = GameObject.FindWithTag("Flag").GetComponent<FlagController>();
        player.transform.position = new Vector3(flag.transform.position.x - 1, player.transform.position.y, player.transform.position.z);
        Camera.main.transform.position = new Vector3(flag.transform.position.x + 4, Camera.main.transform.position.y, Camera.main.transform.position.z);
        Camera.main.GetComponent<CameraMove>().ModificarMoveFloor();
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().ModificarBackgroundMoviendose(false);
        // Four frames pass before the walking animation is stopped. After one second of standing
        // still, movement, the coin label, the background and the controls come back as in the
        // normal start.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        player.GetComponent<Animator>().SetBool("IsWalking", false);
        yield return new WaitForSeconds(1);
        player.GetComponent<Animator>().SetBool("IsWalking", true);
        player.GetComponent<DinoMove>().SetVelocityDino(velocity);
        gameStarted = true;
        GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins", 0) + string.Empty;
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().SetVelocityBackground(velocity);
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().ModificarBackgroundMoviendose(true);
        StartCoroutine(SetAsideLevelAttempt());
        bendButton.SetActive(true);
        jumpButton.SetActive(true);
        btnPause.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Escape pauses a running game; when play is stopped (paused, over or completed) it goes
        // to the levels menu instead.
        if (Input.GetKeyUp(KeyCode.Escape))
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

    public void OnClickBack()
    {
        // Goes where the level's Menu button goes: its levels menu.
        OnClickMenu();
    }

    /// <summary>
    /// A Sound preference of 0 plays the click, so 0 means sound on, here and in the handlers
    /// below. Passing false to PararJuego also freezes the player animator and the camera.
    /// </summary>
    public void ActivatePauseMenu()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        levelAttempt.gameObject.SetActive(false);
        PauseMenu.SetActive(true);
        PararJuego(false);
    }

    /// <summary>
    /// The check on GameOverMenu keeps a second call from counting another attempt while that menu
    /// is up. Stats and the interstitial counter are updated on each counted death.
    /// </summary>
    public void ActivateGameOverMenu()
    {
        if (!GameOverMenu.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("DieSound").GetComponent<AudioSource>().Play();
            }
            levelAttempt.gameObject.SetActive(false);
            VariablesManager.UpdateStats(VariablesManager.Scene.levels, 0);
            numberLevelAttempt++;
            PararJuego(true);
            AdsGameController.AumentarParaMostrarIntersticial();

            // After the player has passed the flag, a normal run opens the choice menu. In flag
            // mode, or before the flag, the level reloads after a second. If an ad is showing, the
            // game-over menu appears instead and the coin label is hidden.
            if (flag.hasPlayerReachedFlag)
            {
                if (startFromFlag)
                {
                    if (AdsGameController.isShowing)
                    {
                        GameOverMenu.SetActive(true);
                        GameObject.FindWithTag("TextCoins").SetActive(false);
                    }
                    else
                    {
                        StartCoroutine(LoadSameLevel());
                    }
                }
                else
                {
                    WhatToDoMenu.SetActive(true);
                }
            }
            else
            {
                if (AdsGameController.isShowing)
                {
                    GameOverMenu.SetActive(true);
                    GameObject.FindWithTag("TextCoins").SetActive(false);
                }
                else
                {
                    StartCoroutine(LoadSameLevel());
                }
            }

            if (PauseMenu.activeInHierarchy)
            {
                PauseMenu.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reloads the active scene after one second; the static attempt and flag fields keep their
    /// values across the load.
    /// </summary>
    IEnumerator LoadSameLevel()
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Stars come from coins: 12 or more gives 3, 6 to 11 gives 2, 4 or 5 gives 1, fewer gives 0,
    /// so 7 coins earn 2 stars. Progress and stars are saved for currentLevel, and flag mode is
    /// cleared so the next play starts normally.
    /// </summary>
    public void ActivateLevelCompletedMenu()
    {
        GameCompletedMenu.SetActive(true);
        PararJuego(true);
        GameObject.FindWithTag("TextCoins").SetActive(false);

        int numberStars;
        if (coinsAcquired >= 12)
        {
            numberStars = 3;
        }
        else if (coinsAcquired >= 6)
        {
            numberStars = 2;
        }
        else if (coinsAcquired >= 4)
        {
            numberStars = 1;
        }
        else
        {
            numberStars = 0;
        }

        VariablesManager.LevelCompleted(currentLevel);
        VariablesManager.StarsLevel(currentLevel, numberStars);
        VariablesManager.UpdateStats(VariablesManager.Scene.levels, 0);
        GameCompletedMenu.GetComponent<StarsLevels>().SetStars(numberStars);
        startFromFlag = false;
        flagAttempts = 0;
        AdsGameController.AumentarParaMostrarIntersticial();
    }

    /// <summary>
    /// The player body becomes kinematic with zero velocity so physics no longer moves it. With
    /// gameOver false (pause), the player animator and the camera are frozen too; with true they
    /// keep running. FindGameObjectsWithTag returns only active objects, so inactive birds, enemies
    /// or coins keep their animators.
    /// </summary>
    private void PararJuego(bool gameOver)
    {
        bendButton.SetActive(false);
        jumpButton.SetActive(false);
        gameStarted = false;
        btnPause.SetActive(false);
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().ModificarBackgroundMoviendose(false);
        GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = true;
        GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        if (!gameOver)
        {
            GameObject.FindWithTag("Player").GetComponent<Animator>().enabled = false;
            Camera.main.GetComponent<CameraMove>().ModificarCameraMoviendose(false);
        }
        GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetIfPlayerIsMoving(false);
        GameObject[] bird = GameObject.FindGameObjectsWithTag("Bird");
        for (int i = 0; i < bird.Length; i++)
        {
            bird[i].GetComponent<Animator>().enabled = false;
        }
        GameObject[] dinoEnemy = GameObject.FindGameObjectsWithTag("DinoEnemy");
        for (int i = 0; i < dinoEnemy.Length; i++)
        {
            dinoEnemy[i].GetComponent<Animator>().enabled = false;
        }
        GameObject[] coin = GameObject.FindGameObjectsWithTag("Coin");
        for (int i = 0; i < coin.Length; i++)
        {
            coin[i].GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// Undoes PararJuego when resuming from pause, also turning the player animator and the camera
    /// back on.
    /// </summary>
    private void EncenderJuego()
    {
        bendButton.SetActive(true);
        jumpButton.SetActive(true);
        gameStarted = true;
        btnPause.SetActive(true);
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().ModificarBackgroundMoviendose(true);
        GameObject.FindWithTag("Player").GetComponent<Animator>().enabled = true;
        GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = false;
        GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetIfPlayerIsMoving(true);
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().ModificarBackgroundMoviendose(true);
        Camera.main.GetComponent<CameraMove>().ModificarCameraMoviendose(true);
        GameObject[] bird = GameObject.FindGameObjectsWithTag("Bird");
        for (int i = 0; i < bird.Length; i++)
        {
            bird[i].GetComponent<Animator>().enabled = true;
        }
        GameObject[] dinoEnemy = GameObject.FindGameObjectsWithTag("DinoEnemy");
        for (int i = 0; i < dinoEnemy.Length; i++)
        {
            dinoEnemy[i].GetComponent<Animator>().enabled = true;
        }
        GameObject[] coin = GameObject.FindGameObjectsWithTag("Coin");
        for (int i = 0; i < coin.Length; i++)
        {
            coin[i].GetComponent<Animator>().enabled = true;
        }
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
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void OnClickResume()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        PauseMenu.SetActive(false);
        EncenderJuego();
    }

    public void OnClickMenu()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Each levels menu holds three levels: 1–3 load 1LevelsMenu, 4–6 load 2LevelsMenu, and so
        // on up to 16 and above for 6LevelsMenu; level 13, for example, loads 5LevelsMenu.
        if (currentLevel > 15)
        {
            SceneManager.LoadScene("6LevelsMenu");
        }
        else if (currentLevel > 12)
        {
            SceneManager.LoadScene("5LevelsMenu");
        }
        else if (currentLevel > 9)
        {
            SceneManager.LoadScene("4LevelsMenu");
        }
        else if (currentLevel > 6)
        {
            SceneManager.LoadScene("3LevelsMenu");
        }
        else if (currentLevel > 3)
        {
            SceneManager.LoadScene("2LevelsMenu");
        }
        else
        {
            SceneManager.LoadScene("1LevelsMenu");
        }
    }

    public void OnClickRate()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The position given to Instantiate is in world space, so localPosition is set afterwards
        // to place the menu at (0, 505) inside the Canvas.
        GameObject rateMenu = (GameObject)Instantiate(Resources.Load("RateMenu"), new Vector2(0, 505), Quaternion.identity, GameObject.FindWithTag("Canvas").transform);
        rateMenu.transform.localPosition = new Vector2(0, 505);
    }

    public void OnClickNextLevel()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Scene names follow Level plus number, so finishing level 3 loads Level4.
        SceneManager.LoadScene("Level" + (currentLevel + 1));
    }

    /// <summary>
    /// False while paused, after game over, after completion and before the flag start finishes.
    /// </summary>
    public bool getIfGameStarted()
    {
        return gameStarted;
    }

    public float GetVelocityModeLevels()
    {
        return velocity;
    }

    public void OnClickRanking()
    {
        GooglePlayGamesController.ShowLeaderboardsUI("YOUR_LEADERBOARD_ID");
    }

    /// <summary>
    /// Chosen from the menu shown after passing the flag. It turns on flag mode with 15 tries and
    /// reloads the level. Awake sees the same level number and keeps these statics, so Start goes
    /// through StartFlag.
    /// </summary>
    public void StartFromFlag()
    {
        WhatToDoMenu.SetActive(false);
        startFromFlag = true;
        flagAttempts = 15;
        StartCoroutine(LoadSameLevel());
    }
}
