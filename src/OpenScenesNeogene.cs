/*
 * Holds public click handlers, one per Neogene level, for binding to button OnClick events. Each
 * handler plays a click sound when the "Sound" preference is 0, then loads the scene named by the
 * level number followed by "Neogene". The sound always starts before the scene load is requested.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenScenesNeogene : MonoBehaviour
{
    /// <summary>
    /// The Inspector binds these handlers by method name, so renaming a handler unhooks its button.
    /// </summary>
    public void OnClickNeogene1()
    {
        // "Sound" reads 0 when it was never stored, so clicks are audible by default. Any other
        // stored value mutes them.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            // An active object tagged "ButtonSound" with an AudioSource must exist. Otherwise
            // FindWithTag returns null and this line throws before the scene loads.
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The scene name must be listed in the build settings, or LoadScene cannot load it.
        SceneManager.LoadScene("1Neogene");
    }
    public void OnClickNeogene2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("2Neogene");
    }
    public void OnClickNeogene3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("3Neogene");
    }
    public void OnClickNeogene4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("4Neogene");
    }
    public void OnClickNeogene5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("5Neogene");
    }
    public void OnClickNeogene6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("6Neogene");
    }
    public void OnClickNeogene7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("7Neogene");
    }
    public void OnClickNeogene8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("8Neogene");
    }
    public void OnClickNeogene9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("9Neogene");
    }
    public void OnClickNeogene10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The prefix has two digits here, so the scene must be named exactly "10Neogene".
        SceneManager.LoadScene("10Neogene");
    }
}
