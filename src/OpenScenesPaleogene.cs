/*
 * Provides the click handlers for the Paleogene level buttons, one per level from 1 to 10. Each
 * one plays a click sound if the "Sound" preference is 0 and then loads the matching "NPaleogene"
 * scene. The handlers are named OnClickCenozoic, yet every one loads a Paleogene scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenScenesPaleogene : MonoBehaviour
{
    /// <summary>
    /// Button OnClick bindings refer to these methods by name, so renaming a handler breaks the
    /// link to its button.
    /// </summary>
    public void OnClickCenozoic1()
    {
        // A missing "Sound" key reads as 0, which plays the sound. A stored nonzero value silences
        // it.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            // This needs an active object tagged "ButtonSound" that has an AudioSource. Without
            // one, this line throws and the scene never loads.
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // "1Paleogene" must be added to the build settings for LoadScene to find it.
        SceneManager.LoadScene("1Paleogene");
    }
    public void OnClickCenozoic2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("2Paleogene");
    }
    public void OnClickCenozoic3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("3Paleogene");
    }
    public void OnClickCenozoic4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("4Paleogene");
    }
    public void OnClickCenozoic5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("5Paleogene");
    }
    public void OnClickCenozoic6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        { 
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("6Paleogene");
    }
    public void OnClickCenozoic7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("7Paleogene");
    }
    public void OnClickCenozoic8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("8Paleogene");
    }
    public void OnClickCenozoic9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("9Paleogene");
    }
    public void OnClickCenozoic10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Level 10 follows the same pattern and loads "10Paleogene", the last scene in this set.
        SceneManager.LoadScene("10Paleogene");
    }
}
