/*
 * These are the click handlers for the Jurassic level buttons. Each one optionally plays the click
 * sound and then switches to the scene named with its level number plus "Jurassic". The only input
 * a handler reads is the "Sound" preference, which it checks again on each call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class OpenScenesJurassic : MonoBehaviour
{
    /// <summary>
    /// It can be wired to a button's onClick because it takes no arguments; levels 2 to 10 differ
    /// only in the scene name.
    /// </summary>
    public void OnClickJurassic1()
    {
        // The click plays only while "Sound" is 0, which is also the default for a missing key. If
        // no active object is tagged "ButtonSound", or that object has no AudioSource, the call
        // throws before the load.
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        // The sound is started before the load call. Single-mode loading then replaces the open
        // scenes with "1Jurassic", which must be in the build settings.
        SceneManager.LoadScene("1Jurassic");
    }
    public void OnClickJurassic2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("2Jurassic");
    }
    public void OnClickJurassic3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("3Jurassic");
    }
    public void OnClickJurassic4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("4Jurassic");
    }
    public void OnClickJurassic5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("5Jurassic");
    }
    public void OnClickJurassic6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("6Jurassic");
    }
    public void OnClickJurassic7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("7Jurassic");
    }
    public void OnClickJurassic8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("8Jurassic");
    }
    public void OnClickJurassic9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("9Jurassic");
    }
    public void OnClickJurassic10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("10Jurassic");
    }
}
