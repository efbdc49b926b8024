/*
 * Button handlers for the ten Ice Era levels. Each plays the button click when sound is enabled,
 * then loads the scene named with the level number followed by IceEra, from 1IceEra to 10IceEra.
 * The handlers differ only in the scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenScenesIceEra : MonoBehaviour
{
    public void OnClickIceEra1()
    {
        // The explicit default of 0 means sound plays when the preference was never saved.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The name must match a scene added to the build settings, or LoadScene fails.
        SceneManager.LoadScene("1IceEra");
    }
    public void OnClickIceEra2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("2IceEra");
    }
    public void OnClickIceEra3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("3IceEra");
    }
    public void OnClickIceEra4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("4IceEra");
    }
    public void OnClickIceEra5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("5IceEra");
    }
    public void OnClickIceEra6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("6IceEra");
    }
    public void OnClickIceEra7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("7IceEra");
    }
    public void OnClickIceEra8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("8IceEra");
    }
    public void OnClickIceEra9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("9IceEra");
    }
    public void OnClickIceEra10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("10IceEra");
    }
}
