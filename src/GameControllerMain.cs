/*
 * Runs the main menu scene. On each load it turns off multi-touch, spawns a dino with speed 5 and
 * sets the background speed to 8. On the fourth menu entry in a run it may show a rating prompt.
 * Every button handler plays the click sound when the "Sound" preference is 0, then loads a scene,
 * swaps the active canvas, toggles the rankings panel or opens achievement and leaderboard views
 * through GooglePlayGamesController. Escape on the main canvas asks before quitting.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameControllerMain : MonoBehaviour
{
    public Text rankingnormalmode;
    public Text rankinglevels;
    public Text rankingarmageddon;

    public GameObject RankingsMenu;

    /// <summary>
    /// Static, so it keeps its value across scene loads within one run. The first three entries
    /// raise it from 0 to 3. The fourth sees 3 and moves it to 4. After that neither branch
    /// matches, so it stays 4 and the prompt check never runs again in that run.
    /// </summary>
    private static int firstTimePlayerEnter = 0;

    public GameObject mainCanvas;
    public GameObject settingsCanvas;
    public GameObject statsCanvas;

    void Awake()
    {
        Input.multiTouchEnabled = false;

        if (firstTimePlayerEnter == 3)
        {
            firstTimePlayerEnter++;
            if (PlayerPrefs.GetInt("HasRated", 0) == 0)
            {
                // Stored before the menu is created, so the prompt appears at most once for as
                // long as this preference persists.
                PlayerPrefs.SetInt("HasRated", 1);
                GameObject rateMenu = (GameObject)Instantiate(Resources.Load("RateMenu"), new Vector2(0, 505), Quaternion.identity, GameObject.FindWithTag("Canvas").transform);
                // The position given to Instantiate is in world space. Setting localPosition after
                // parenting places the menu 505 units above the centre of the tagged Canvas.
                rateMenu.transform.localPosition = new Vector2(0, 505);
            }
        }
        else if (firstTimePlayerEnter <= 2)
        {
            firstTimePlayerEnter++;
        }

        GameObject instance = Instantiate(Resources.Load("Dino"), new Vector3(-19f, -3.97f, -2), Quaternion.identity) as GameObject;
        instance.GetComponent<DinoMove>().SetVelocityDino(5f);
        GameObject.FindWithTag("Background").GetComponent<MoveBackground>().SetVelocityBackground(8f);
    }

    /// <summary>
    /// Passed to ShowAlert next to a null handler. It quits whatever dialog it receives.
    /// </summary>
    void ExitApp(DialogInterface dialog)
    {
        Application.Quit();
    }

    void Update()
    {
        if (Input.GetKeyUp("escape"))
        {
            // Escape does nothing here while the settings or stats canvas is showing.
            if (mainCanvas.activeInHierarchy)
            {
                string yes = LanguageManager.GetString(LanguageManager.yes);
                string no = LanguageManager.GetString(LanguageManager.no);
                string exit = LanguageManager.GetString(LanguageManager.exit);
                string wanttoexit = LanguageManager.GetString(LanguageManager.wanttoexit);
                AndroidNativeFunctions.ShowAlert(wanttoexit, exit, yes, no, null, ExitApp);
            }
        }
    }

    public void OnClickPlayButton()
    {
        // A value of 0 means sound is on. Because 0 is also the default, the click plays when the
        // key was never saved.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // Play goes to the tutorial until TutorialCompleted is stored as nonzero.
        if (PlayerPrefs.GetInt("TutorialCompleted", 0) == 0)
        {
            SceneManager.LoadScene("Tutorial");
        }
        else
        {
            // Static field written before the load, so it already holds 0 when MenuPlay starts.
            MenuPlayGameController.sceneReturning = 0;
            SceneManager.LoadScene("MenuPlay");
        }
    }

    public void OnClickMyDinoButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("MenuMyDino");
    }

    public void OnClickSettingsButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // Settings and stats stay in this scene by swapping which canvas is active instead of
        // loading a scene.
        settingsCanvas.SetActive(true);
        mainCanvas.SetActive(false);
    }

    public void OnClickStatsButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        statsCanvas.SetActive(true);
        mainCanvas.SetActive(false);
    }

    public void OnClickAchievementsButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        GooglePlayGamesController.ShowAchievementsUI();
    }

    public void OnClickShopButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Static flag set before the shop scene loads.
        BuyCoinsGameController.returnToMain = true;

        SceneManager.LoadScene("MenuBuyCoins");
    }

    public void OnClickLeaderboardButton()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        RankingsMenu.SetActive(true);
    }

    public void OnClickCloseRankings()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        RankingsMenu.SetActive(false);
    }

    public void OnClickRankingNormalMode()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // Each ranking button opens its leaderboard by ID and then hides the rankings panel.
        GooglePlayGamesController.ShowLeaderboardsUI("LEADERBOARD_ID_NORMAL_MODE");

        RankingsMenu.SetActive(false);
    }

    public void OnClickRankingLevels()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        
        GooglePlayGamesController.ShowLeaderboardsUI("LEADERBOARD_ID_LEVELS");

        RankingsMenu.SetActive(false);
    }

    public void OnClickRankingArmageddon()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        GooglePlayGamesController.ShowLeaderboardsUI("LEADERBOARD_ID_ARMAGEDDON");

        RankingsMenu.SetActive(false);
    }
}
