/*
 * These are the click handlers for the ten Cretaceous level buttons. Each handler first plays a
 * shared click sound if the "Sound" preference allows it. It then loads the scene named by its
 * level number followed by "Cretaceous". The handlers keep no state and read the preference fresh
 * on every call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class OpenScenesCretaceous : MonoBehaviour
{
    /// <summary>
    /// It is public, parameterless and void, so it can be bound to a Button's onClick; the other
    /// nine handlers repeat the same two steps.
    /// </summary>
    public void OnClickCretaceous1()
    {
        // A "Sound" value of 0 means the click plays, and 0 is also the result when the key was
        // never saved; any other value mutes it. FindWithTag returns null if no active object has
        // the "ButtonSound" tag. The chained call then throws, and the scene below does not load.
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        // This loads in single mode, which replaces the open scenes. The name must be listed in
        // the build settings, or Unity logs an error and does not switch.
        SceneManager.LoadScene("1Cretaceous");
    }
    public void OnClickCretaceous2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("2Cretaceous");
    }
    public void OnClickCretaceous3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("3Cretaceous");
    }
    public void OnClickCretaceous4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("4Cretaceous");
    }
    public void OnClickCretaceous5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("5Cretaceous");
    }
    public void OnClickCretaceous6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("6Cretaceous");
    }
    public void OnClickCretaceous7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("7Cretaceous");
    }
    public void OnClickCretaceous8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("8Cretaceous");
    }
    public void OnClickCretaceous9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("9Cretaceous");
    }
    public void OnClickCretaceous10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("10Cretaceous");
    }
}
