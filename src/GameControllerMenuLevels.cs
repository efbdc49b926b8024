/*
 * Level-select menu controller. It disables multi-touch, sets the localized back-button label, and
 * returns to the MenuPlay scene from the back button or the Escape key, which is also the Android
 * back key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameControllerMenuLevels : MonoBehaviour
{
    void Awake()
    {
        Input.multiTouchEnabled = false;
        GameObject.FindWithTag("btnBack").GetComponentInChildren<Text>().text = LanguageManager.GetString(LanguageManager.back);
        
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {

            OnClickMenuButton();

        }
    }

    public void OnClickMenuButton()
    {

        // Sound plays when the Sound preference is 0, which is also what GetInt returns when the
        // key is missing.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        SceneManager.LoadScene("MenuPlay");
    }
}
