/*
 * Runs the select screen for levels 13 to 15. On start it sets the localized labels and fills
 * stars from each level's saved count. It also removes padlocks for levels that the saved best
 * level makes reachable. A level button loads its scene only when its padlock is inactive. Back,
 * by button or Escape, returns to MenuPlay with sceneReturning set to 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu5Controller : MonoBehaviour {

    public Image star1, star2, star3, star4, star5, star6, star7, star8, star9;
    public GameObject padlock1, padlock2, padlock3;
    public Text txt1, txt2, txt3, txtMenu;
    public Sprite starOn;

    private void Start() {
        txtMenu.text = LanguageManager.GetString(LanguageManager.menu);
        txt1.text = LanguageManager.GetString(LanguageManager.earlymesozoic);
        txt2.text = LanguageManager.GetString(LanguageManager.middlemesozoic);
        txt3.text = LanguageManager.GetString(LanguageManager.latemesozoic);
        SetStarsLevels(VariablesManager.ShowStarsLevel(13), star1, star2, star3);
        SetStarsLevels(VariablesManager.ShowStarsLevel(14), star4, star5, star6);
        SetStarsLevels(VariablesManager.ShowStarsLevel(15), star7, star8, star9);
        CheckPadlock(13, padlock1);
        CheckPadlock(14, padlock2);
        CheckPadlock(15, padlock3);
    }

    /// <summary>
    /// Only lights stars. A count of 0 or above 3 leaves every star sprite unchanged from the
    /// scene.
    /// </summary>
    private void SetStarsLevels(int stars, Image firstStar, Image secondStar, Image thirdStar) {
        if (stars == 3) {
            firstStar.sprite = starOn;
            secondStar.sprite = starOn;
            thirdStar.sprite = starOn;
        } else if (stars == 2) {
            firstStar.sprite = starOn;
            secondStar.sprite = starOn;
        } else if (stars == 1) {
            firstStar.sprite = starOn;
        }
    }

    private void CheckPadlock(int level, GameObject padlock) {
        int nivel = VariablesManager.ShowBestLevel();
        // Opens levels up to two beyond the best level. With best 11, level 13 unlocks but 14 and
        // 15 do not.
        if (level <= nivel + 2) {
            padlock.SetActive(false);
        }
    }

    private void Update() {
        if (Input.GetKeyUp(KeyCode.Escape)) {
            OnClickBack();
        }
    }

    public void OnClickBack() {
        // Sound plays only if the Sound preference is 0, which is the default for a missing key.
        // An object tagged ButtonSound must be in the scene.
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Set before loading; the static field keeps its value across the scene change.
        MenuPlayGameController.sceneReturning = 6;
        SceneManager.LoadScene("MenuPlay");
    }

    public void OnClickLevel13() {
        if (!padlock1.activeInHierarchy) {
            if (PlayerPrefs.GetInt("Sound", 0) == 0) {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level13");
        }
    }

    public void OnClickLevel14() {
        if (!padlock2.activeInHierarchy) {
            if (PlayerPrefs.GetInt("Sound", 0) == 0) {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level14");
        }
    }

    public void OnClickLevel15() {
        if (!padlock3.activeInHierarchy) {
            if (PlayerPrefs.GetInt("Sound", 0) == 0) {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level15");
        }
    }
}
