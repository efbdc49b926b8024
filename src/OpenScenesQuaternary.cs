/*
 * Provides one public click handler per Quaternary level, for wiring to button OnClick events.
 * Each handler checks the "Sound" preference, plays the button click sound when it is 0, then
 * loads the scene named by its level number followed by "Quaternary". Every handler uses this same
 * order: sound first, then the scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenScenesQuaternary : MonoBehaviour
{
    /// <summary>
    /// Handlers are bound to buttons by method name in the Inspector, so renaming one leaves its
    /// button doing nothing.
    /// </summary>
    public void OnClickQuaternary1()
    {
        // The default of 0 means sound plays until a nonzero "Sound" value is stored.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            // This requires an active object tagged "ButtonSound" with an AudioSource. A missing
            // one makes FindWithTag return null and this call throw.
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The scene must be in the build settings, or LoadScene fails to load "1Quaternary".
        SceneManager.LoadScene("1Quaternary");
    }
    public void OnClickQuaternary2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("2Quaternary");
    }
    public void OnClickQuaternary3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("3Quaternary");
    }
    public void OnClickQuaternary4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("4Quaternary");
    }
    public void OnClickQuaternary5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("5Quaternary");
    }
    public void OnClickQuaternary6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("6Quaternary");
    }
    public void OnClickQuaternary7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("7Quaternary");
    }
    public void OnClickQuaternary8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("8Quaternary");
    }
    public void OnClickQuaternary9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("9Quaternary");
    }
    public void OnClickQuaternary10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // This is the highest level in the set. Its scene name carries the two-digit prefix "10".
        SceneManager.LoadScene("10Quaternary");
    }
}
