/*
 * Fills the statistics panel with localized labels and with totals read from VariablesManager.
 * Pressing the back button or the Escape key returns to the main panel by activating mainCanvas
 * and deactivating statsCanvas.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class StatsGameController : MonoBehaviour
{
    public Text back;
    public Text stats;
    public Text totalJumps;
    public Text totalBends;
    public Text totalCoins;
    public Text totalGamesPlayed;
    public Text totalScore;
    public Text totalJumpsNum;
    public Text totalBendsNum;
    public Text totalCoinsNum;
    public Text totalGamesPlayedNum;
    public Text totalScoreNum;
    public GameObject mainCanvas;
    public GameObject statsCanvas;
    public GameObject btnStats;

    /// <summary>
    /// Awake runs once for this component, so the numbers show the totals at that moment and are
    /// not refreshed when the panel is shown again.
    /// </summary>
    private void Awake()
    {
        back.text = LanguageManager.GetString(LanguageManager.back);
        stats.text = LanguageManager.GetString(LanguageManager.stats);
        totalJumps.text = LanguageManager.GetString(LanguageManager.totalJumps);
        totalBends.text = LanguageManager.GetString(LanguageManager.totalBends);
        totalCoins.text = LanguageManager.GetString(LanguageManager.totalCoins);
        totalGamesPlayed.text = LanguageManager.GetString(LanguageManager.totalGamesPlayed);
        totalScore.text = LanguageManager.GetString(LanguageManager.totalScore);
        totalJumpsNum.text = VariablesManager.GetTotalJumps().ToString();
        totalBendsNum.text = VariablesManager.GetTotalBends().ToString();
        totalCoinsNum.text = VariablesManager.GetTotalCoins().ToString();
        totalGamesPlayedNum.text = VariablesManager.GetTotalGamesPlayed().ToString();
        // The total score is the sum of the Armageddon and infinite mode totals; for example, 1200
        // and 800 show as 2000.
        totalScoreNum.text = (VariablesManager.GetTotalScoreArmageddon()+ VariablesManager.GetTotalScoreInfinitMode()).ToString();
    }
    public void Update()
    {
        // On Android the hardware back button is reported as Escape, so it takes the same path as
        // the on-screen button.
        if (Input.GetKeyUp("escape"))
        {
            OnClickBackButton();
        }
    }
    public void OnClickBackButton()
    {
        // The click sound plays when Sound is 0 or unset. It needs an object tagged ButtonSound
        // with an AudioSource in the scene.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        mainCanvas.SetActive(true);
        // Sets the stats button's scale back to 1 when the panel is left.
        btnStats.transform.localScale = new Vector3(1f, 1f, 1f);
        statsCanvas.SetActive(false);
    }
}
