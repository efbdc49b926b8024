/*
 * Fills a menu panel's text labels for one entry chosen by levelNumber, which is set per panel.
 * Values -1 and 0 show a title, a subtitle and a best score, while 1 through 6 each cover three
 * consecutive levels, 3n-2 to 3n, and show progress as "x / 3" and summed stars as "x / 9". All
 * text comes from LanguageManager and saved values from VariablesManager, read once when Start
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class InsideDragPanelController : MonoBehaviour {
    public Text level;
    public Text yearsago;
    public Text levelscompleted;
    public Text starsObtained;
    /// <summary>
    /// Only -1 through 6 match a branch in Start; any other value leaves every label untouched.
    /// </summary>
    public int levelNumber;
    public Text bestScore;

    /// <summary>
    /// Lo hacemos en el Start en lugar del Awake porque si nuestro lenguaje cambia
    /// en el principal no queremos s coja el antiguo, que ya ha cambiado, aunque tambien
    /// podriamos llamar a esta misma funcion al cambiar de lenguaje
    /// </summary>
    // Use this for initialization
    public void Start() {
        // The -1 and 0 branches write bestScore but never levelscompleted or starsObtained, while
        // 1 to 6 do the reverse, so unwritten labels keep their existing text.
        if (levelNumber == -1) {
            level.text = LanguageManager.GetString(LanguageManager.infinitemode);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagoinfinitemode);
            bestScore.text = LanguageManager.GetString(LanguageManager.bestscore) + VariablesManager.ShowBestScoreInfiniteMode();
        } else if (levelNumber == 0) {
            level.text = LanguageManager.GetString(LanguageManager.armageddon);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagoarmageddon);
            bestScore.text = LanguageManager.GetString(LanguageManager.bestscore) + VariablesManager.ShowBestScoreArmageddonMode();
        } else if (levelNumber == 1) {
            level.text = LanguageManager.GetString(LanguageManager.hadeaneon);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagohadeaneon);
            CheckLevelsCompleted(1, 2, 3);
            CheckStarsObtained(1, 2, 3);
        } else if (levelNumber == 2) {
            level.text = LanguageManager.GetString(LanguageManager.archeaneon);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagoarcheaneon);
            // The three arguments are the level numbers for this entry, here 4, 5 and 6 for
            // levelNumber 2.
            CheckLevelsCompleted(4, 5, 6);
            CheckStarsObtained(4, 5, 6);
        } else if (levelNumber == 3) {
            level.text = LanguageManager.GetString(LanguageManager.proterozoiceon);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagoproterozoiceon);
            CheckLevelsCompleted(7, 8, 9);
            CheckStarsObtained(7, 8, 9);
        } else if (levelNumber == 4) {
            level.text = LanguageManager.GetString(LanguageManager.paleozoicera);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagopaleozoicera);
            CheckLevelsCompleted(10, 11, 12);
            CheckStarsObtained(10, 11, 12);
        } else if (levelNumber == 5) {
            level.text = LanguageManager.GetString(LanguageManager.mesozoicera);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagomesozoicera);
            CheckLevelsCompleted(13, 14, 15);
            CheckStarsObtained(13, 14, 15);
        } else if (levelNumber == 6) {
            level.text = LanguageManager.GetString(LanguageManager.cenozoicera);
            yearsago.text = LanguageManager.GetString(LanguageManager.yearsagocenozoicera);
            CheckLevelsCompleted(16, 17, 18);
            CheckStarsObtained(16, 17, 18);
        }
    }

    /// <summary>
    /// Comprueba si has completado 0,1,2,3 niveles de ese eon
    /// </summary>
    private void CheckLevelsCompleted(int one, int two, int three) {
        // The stored best level is compared against the three numbers, so it acts as the highest
        // level reached; with a best of 5 and arguments 4, 5, 6, the 6 check fails and the 5 check
        // gives "2 / 3".
        int value = VariablesManager.ShowBestLevel();
        // Checks run from the highest number down so the first match is the largest count; a value
        // below one matches nothing and the label is not written.
        if (value >= three) {
            levelscompleted.text = "3 / 3";
        } else if (value >= two) {
            levelscompleted.text = "2 / 3";
        } else if (value >= one) {
            levelscompleted.text = "1 / 3";
        }
    }

    /// <summary>
    /// Comprueba cuantas estrellas has obtenido en total de ese Eon (de 0-9)
    /// </summary>
    private void CheckStarsObtained(int one, int two, int three) {
        // The three per-level results are summed, while the denominator stays fixed at 9 whatever
        // they return.
        int value = 0;
        value += VariablesManager.ShowStarsLevel(one);
        value += VariablesManager.ShowStarsLevel(two);
        value += VariablesManager.ShowStarsLevel(three);
        // Results of 3, 2 and 0 give "5 / 9".
        starsObtained.text = value + " / 9";
    }
}
