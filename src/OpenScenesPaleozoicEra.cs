/*
 * These handlers open the ten Paleozoic levels. On each click, a handler plays the shared button
 * sound when the "Sound" preference is 0, then loads the scene named by its number followed by
 * "PaleozoicEra". No state is kept between calls, and the handlers do not depend on each other.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class OpenScenesPaleozoicEra : MonoBehaviour
{
    /// <summary>
    /// This has a public void signature with no parameters, so a Button's onClick can call it. Each
    /// of the ten handlers differs only in the scene name it passes.
    /// </summary>
    public void OnClickPaleozoic1()
    {
        // When "Sound" is unset, GetInt returns 0, so the click sound plays by default; any
        // nonzero value turns it off. The lookup by the "ButtonSound" tag needs an active object
        // with an AudioSource. Otherwise the chain throws and the scene is not loaded.
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        // The scene name is matched as a string and must be in the build settings. The load uses
        // single mode, so it replaces the current scenes.
        SceneManager.LoadScene("1PaleozoicEra");
    }
    public void OnClickPaleozoic2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("2PaleozoicEra");
    }
    public void OnClickPaleozoic3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("3PaleozoicEra");
    }
    public void OnClickPaleozoic4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("4PaleozoicEra");
    }
    public void OnClickPaleozoic5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("5PaleozoicEra");
    }
    public void OnClickPaleozoic6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("6PaleozoicEra");
    }
    public void OnClickPaleozoic7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("7PaleozoicEra");
    }
    public void OnClickPaleozoic8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("8PaleozoicEra");
    }
    public void OnClickPaleozoic9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("9PaleozoicEra");
    }
    public void OnClickPaleozoic10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("10PaleozoicEra");
    }
}
