/*
 * Shows the levels menu for levels 1 to 3: localized labels, up to three lit stars per level from
 * saved results, and padlocks hidden on unlocked levels. Level buttons load their scene only when
 * their padlock is hidden, and Back or Escape returns to MenuPlay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu1Controller : MonoBehaviour
{

    public Image star1, star2, star3, star4, star5, star6, star7, star8, star9;
    public GameObject padlock1, padlock2, padlock3;
    public Text txt1, txt2, txt3, txtMenu;
    public Sprite starOn;

    void Start()
    {
        txtMenu.text = LanguageManager.GetString(LanguageManager.menu);
        txt1.text = LanguageManager.GetString(LanguageManager.earlyhadean);
        txt2.text = LanguageManager.GetString(LanguageManager.middlehadean);
        txt3.text = LanguageManager.GetString(LanguageManager.latehadean);
        SetStarsLevels(VariablesManager.ShowStarsLevel(1), star1, star2, star3);
        SetStarsLevels(VariablesManager.ShowStarsLevel(2), star4, star5, star6);
        SetStarsLevels(VariablesManager.ShowStarsLevel(3), star7, star8, star9);

        CheckPadlock(1, padlock1);
        CheckPadlock(2, padlock2);
        CheckPadlock(3, padlock3);
    }

    /// <summary>
    /// Lights the first N stars with starOn for N from 1 to 3; stars not lit keep the sprite set in
    /// the scene, and any other count changes nothing.
    /// </summary>
    void SetStarsLevels(int stars, Image firstStar, Image secondStar, Image thirdStar)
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

    /// <summary>
    /// A level opens when it is at most two above the best level value, so with a best level of 1,
    /// levels up to 3 are unlocked. A padlock left active blocks its button.
    /// </summary>
    void CheckPadlock(int level, GameObject padlock)
    {
        int bestLevel = VariablesManager.ShowBestLevel();
        if (level <= bestLevel + 2)
        {
            padlock.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            OnClickBack();
        }
    }

    public void OnClickBack()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Sets a static on MenuPlayGameController before the load, so it is in place when MenuPlay
        // starts.
        MenuPlayGameController.sceneReturning = 2;
        SceneManager.LoadScene("MenuPlay");
    }

    public void OnClickLevel1()
    {
        if (!padlock1.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level1");
        }
    }

    public void OnClickLevel2()
    {
        if (!padlock2.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level2");
        }
    }

    public void OnClickLevel3()
    {
        if (!padlock3.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("Sound", 0) == 0)
            {
                GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
            }
            SceneManager.LoadScene("Level3");
        }
    }
}
