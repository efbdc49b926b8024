/*
 * Runs a level-select menu for levels 4 to 6. On start it fills the labels with localized text,
 * lights star images from each level's stored star count, and hides the padlocks of levels the
 * best stored level has unlocked. A level button loads its scene only when that level's padlock is
 * hidden, so the padlock's active state serves as the lock check. Back (the button or Escape) sets
 * a static value on MenuPlayGameController and loads the MenuPlay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu2Controller : MonoBehaviour
{
    public Image star1, star2, star3, star4, star5, star6, star7, star8, star9;
    public GameObject padlock1, padlock2, padlock3;
    public Text txt1, txt2, txt3, txtMenu;
    public Sprite starOn;

    private void Start()
    {
        txtMenu.text = LanguageManager.GetString(LanguageManager.menu);
        txt1.text = LanguageManager.GetString(LanguageManager.earlyarchean);
        txt2.text = LanguageManager.GetString(LanguageManager.middlearchean);
        txt3.text = LanguageManager.GetString(LanguageManager.latearchean);

        SetStarsLevels(VariablesManager.ShowStarsLevel(4), star1, star2, star3);
        SetStarsLevels(VariablesManager.ShowStarsLevel(5), star4, star5, star6);
        SetStarsLevels(VariablesManager.ShowStarsLevel(6), star7, star8, star9);

        CheckPadlock(4, padlock1);
        CheckPadlock(5, padlock2);
        CheckPadlock(6, padlock3);
    }

    /// <summary>
    /// Stars are lit from the left, so a count of 2 lights the first two. Any count other than 1 to
    /// 3, including 0, leaves all three sprites as they are.
    /// </summary>
    private void SetStarsLevels(int stars, Image firstStar,Image secondStar,Image thirdStar)
    {
        if (stars == 3)
        {
            firstStar.sprite = starOn;
            secondStar.sprite = starOn;
            thirdStar.sprite = starOn;
        }
        else if (stars == 2)
        {
            firstStar.sprite = starOn;
            secondStar.sprite = starOn;
        }
        else if (stars == 1)
        {
            firstStar.sprite = starOn;
        }
    }

    private void CheckPadlock(int level,GameObject padlock)
    {
        var best = VariablesManager.ShowBestLevel();
        // A level opens up to two past the best level. With a best of 3, levels 4 and 5 unlock but
        // 6 stays locked.
        if (level <= best +2 )
        {
            padlock.SetActive(false);
        }
    }

    private void Update()
    {
        // Escape leads to the same path as the back button.
        if (Input.GetKeyUp("escape"))
        {
            OnClickBack();
        }
    }

    public void OnClickBack()
    {
        // A "Sound" value of 0 plays the click, and 0 is also the default when the key is unset.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // This is assigned before LoadScene, so the value is already set when MenuPlay loads.
        MenuPlayGameController.sceneReturning = 3;
        SceneManager.LoadScene("MenuPlay");
    }

    public void OnClickLevel4()
    {
        // This relies on the padlock state set in Start. While the padlock is active, a click does
        // nothing.
        if (!padlock1.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level4");
        }
    }

    public void OnClickLevel5()
    {
        if (!padlock2.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level5");
        }
    }

    public void OnClickLevel6()
    {
        if (!padlock3.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level6");
        }
    }
}
