/*
 * A carousel menu that pages through eight backgrounds, each tied to a game mode, and launches the
 * chosen scene. The shared index i selects the page. Start seeds i from the static sceneReturning,
 * and CheckI turns on the matching DragPanel child before OnClickArrow wraps i and draws that
 * page. RightArrow and LeftArrow step i by one and redraw. OnClickArrow updates the background
 * objects, the mode label, the cactus and, through ModifyCircle, the dot indicators. The scene
 * buttons play a click sound when the "Sound" preference is 0 and then load a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuPlayGameController : MonoBehaviour
{
    /// <summary>
    /// Page backgrounds indexed by i. OnClickArrow only sets the current page and its two
    /// neighbours, so stepping by one keeps exactly one on, while a jump leaves the previously
    /// active one on.
    /// </summary>
    public GameObject bck0;
    public GameObject bck1;
    public GameObject bck2;
    public GameObject bck3;
    public GameObject bck4;
    public GameObject bck5;
    public GameObject bck6;
    public GameObject bck7;
    public GameObject cactus;
    /// <summary>
    /// Current page. After OnClickArrow it is always within 0 to 7.
    /// </summary>
    public int i;
    /// <summary>
    /// Dot indicators. ModifyCircle reads indices 0 to 7 directly, so this array needs at least
    /// eight entries.
    /// </summary>
    public GameObject[] circles;
    public Sprite circleWhite;
    public Sprite circleBlack;
    /// <summary>
    /// Static, so a value stored before this scene loads survives the load. Start copies it into i.
    /// </summary>
    public static int sceneReturning;
    public Text mode;
    /// <summary>
    /// Wrap-around count. It must match the eight bck fields and the circles used by ModifyCircle.
    /// </summary>
    int lenghtBackgrounds = 8;

    /// <summary>
    /// Handle of the Armageddon scene load.
    /// </summary>
    AsyncOperation ao;

    #region Methods
    void Start()
    {
        // With multitouch off, Unity reports only one touch, so a second finger cannot feed the
        // drag panel.
        Input.multiTouchEnabled = false;

        i = sceneReturning;

        // CheckI ends by calling OnClickArrow, which wraps i and draws the page.
        CheckI();
    }

    /// <summary>
    /// Indices 0 and 1 are labelled infinite mode and 2 to 7 levels mode, and the same index
    /// enables a child of the DragPanel's insideDragPanelArray. An out-of-range value skips every
    /// branch, so no child is enabled. OnClickArrow then wraps it; for example, 9 becomes 0 and -1
    /// becomes 7.
    /// </summary>
    void CheckI()
    {
        if (i == 0)
        {
            mode.text = LanguageManager.GetString(LanguageManager.infinitemode);
            // FindWithTag returns null when no object has the tag, so the scene needs a
            // "DragPanel" object with a DragToChangeBackground.
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[0].SetActive(true);
        }
        else if (i == 1)
        {
            mode.text = LanguageManager.GetString(LanguageManager.infinitemode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[1].SetActive(true);
        }
        else if (i == 2)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[2].SetActive(true);
        }
        else if (i == 3)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[3].SetActive(true);
        }
        else if (i == 4)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[4].SetActive(true);
        }
        else if (i == 5)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[5].SetActive(true);
        }
        else if (i == 6)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[6].SetActive(true);
        }
        else if (i == 7)
        {
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().insideDragPanelArray[7].SetActive(true);
        }

        OnClickArrow();
    }

    // Update is called once per frame
    void Update()
    {
        // On Android, the back button is reported as Escape, so it also returns to the main menu.
        if (Input.GetKeyUp("escape"))
        {
            OnClickMenuButton();
        }
    }

    public void OnClickMenuButton()
    {
        // A stored 0, or a missing key (which defaults to 0), means sound is on and the click
        // plays.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("Main");
    }

    public void OnClickRightArrow()
    {
        // This only forwards the direction to the drag panel and does not change i itself.
        GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().OnClickSomeArrow(DragToChangeBackground.Direccion.derecha);
    }

    public void OnClickLeftArrow()
    {
        GameObject.FindWithTag("DragPanel").GetComponent<DragToChangeBackground>().OnClickSomeArrow(DragToChangeBackground.Direccion.izquierda);
    }

    /// <summary>
    /// Example: at i = 7, this gives 8, which OnClickArrow wraps to 0.
    /// </summary>
    public void RightArrow()
    {
        i++;
        OnClickArrow();
    }

    public void LeftArrow()
    {
        // Example: at i = 0, this gives -1, which OnClickArrow wraps to 7.
        i--;
        OnClickArrow();
    }

    /// <summary>
    /// Wraps i into 0 to 7 first, so that every later branch and array index is in range.
    /// </summary>
    public void OnClickArrow()
    {
        if (i >= lenghtBackgrounds)
        {
            i = 0;
        }
        else if (i < 0)
        {
            i = lenghtBackgrounds - 1;
        }
        // The label is only set on pages 0, 1, 2 and 7, where the mode can change on arrival.
        // Pages 3 to 6 are reached only from other levels-mode pages and keep "levels mode".
        if (i == 0)
        {
            mode.text = LanguageManager.GetString(LanguageManager.infinitemode);
            // The cactus shows only on page 0 and is hidden on both its neighbours, 1 and 7.
            cactus.SetActive(true);
            // Page 0's neighbours wrap around, so bck7 is turned off here and bck0 is turned off
            // again on page 7.
            bck7.SetActive(false);
            bck0.SetActive(true);
            bck1.SetActive(false);
            ModifyCircle();
        }
        else if (i == 1)
        {
            bck0.SetActive(false);
            bck1.SetActive(true);
            bck2.SetActive(false);
            mode.text = LanguageManager.GetString(LanguageManager.infinitemode);
            cactus.SetActive(false);
            ModifyCircle();
        }
        else if (i == 2)
        {
            bck1.SetActive(false);
            bck2.SetActive(true);
            bck3.SetActive(false);
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            ModifyCircle();
        }
        else if (i == 3)
        {
            bck2.SetActive(false);
            bck3.SetActive(true);
            bck4.SetActive(false);
            ModifyCircle();
        }
        else if (i == 4)
        {
            bck3.SetActive(false);
            bck4.SetActive(true);
            bck5.SetActive(false);
            ModifyCircle();
        }
        else if (i == 5)
        {
            bck4.SetActive(false);
            bck5.SetActive(true);
            bck6.SetActive(false);
            ModifyCircle();
        }
        else if (i == 6)
        {
            bck5.SetActive(false);
            bck6.SetActive(true);
            bck7.SetActive(false);
            ModifyCircle();
        }
        else if (i == 7)
        {
            bck6.SetActive(false);
            bck7.SetActive(true);
            bck0.SetActive(false);
            mode.text = LanguageManager.GetString(LanguageManager.levelsmode);
            cactus.SetActive(false);
            ModifyCircle();
        }
    }

    /// <summary>
    /// Marks the current dot black and its two neighbours white, wrapping at both ends. For i = 0,
    /// the left neighbour is circles.Length-1, while i = 6 uses the fixed circles[7]; with exactly
    /// eight dots, both are the last dot.
    /// </summary>
    void ModifyCircle()
    {
        if (i == 0)
        {
            circles[0].GetComponent<Image>().sprite = circleBlack;
            circles[circles.Length-1].GetComponent<Image>().sprite = circleWhite;
            circles[1].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 1)
        {
            circles[1].GetComponent<Image>().sprite = circleBlack;
            circles[0].GetComponent<Image>().sprite = circleWhite;
            circles[2].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 2)
        {
            circles[2].GetComponent<Image>().sprite = circleBlack;
            circles[1].GetComponent<Image>().sprite = circleWhite;
            circles[3].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 3)
        {
            circles[3].GetComponent<Image>().sprite = circleBlack;
            circles[2].GetComponent<Image>().sprite = circleWhite;
            circles[4].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 4)
        {
            circles[4].GetComponent<Image>().sprite = circleBlack;
            circles[3].GetComponent<Image>().sprite = circleWhite;
            circles[5].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 5)
        {
            circles[5].GetComponent<Image>().sprite = circleBlack;
            circles[4].GetComponent<Image>().sprite = circleWhite;
            circles[6].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 6)
        {
            circles[6].GetComponent<Image>().sprite = circleBlack;
            circles[5].GetComponent<Image>().sprite = circleWhite;
            circles[7].GetComponent<Image>().sprite = circleWhite;
        }
        if (i == 7)
        {
            circles[7].GetComponent<Image>().sprite = circleBlack;
            circles[6].GetComponent<Image>().sprite = circleWhite;
            circles[0].GetComponent<Image>().sprite = circleWhite;
        }
    }

    public void OnClickArmageddon()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // The load runs asynchronously. Because allowSceneActivation is true, the scene switches
        // as soon as it finishes loading.
        ao = SceneManager.LoadSceneAsync("Armageddon");
        ao.allowSceneActivation = true;
        // A native progress dialog with the localized loading text is shown while the async load
        // runs.
        AndroidNativeFunctions.ShowProgressDialog(LanguageManager.GetString(LanguageManager.loading));
    }
    public void OnClickInfinitMode()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        // Unlike Armageddon, this loads synchronously with no progress dialog.
        SceneManager.LoadScene("InfiniteMode");
    }
    /// <summary>
    /// OnClick1 to OnClick6 differ only in the scene they load, "&lt;n&gt;LevelsMenu", and each
    /// plays the click sound first under the same preference check.
    /// </summary>
    public void OnClick1()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("1LevelsMenu");
    }
    public void OnClick2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("2LevelsMenu");
    }
    public void OnClick3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("3LevelsMenu");
    }
    public void OnClick4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("4LevelsMenu");
    }
    public void OnClick5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("5LevelsMenu");
    }
    public void OnClick6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("6LevelsMenu");
    }
    #endregion
}
