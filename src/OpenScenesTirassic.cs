/*
 * These are the click handlers for the ten Tirassic level buttons. Each handler plays the click
 * sound if the "Sound" preference is 0, then loads the scene whose name is its level number
 * followed by "Tirassic". The handlers share no fields and read the preference on every click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class OpenScenesTirassic : MonoBehaviour
{
    /// <summary>
    /// It has no parameters and returns void, so it can be assigned to a Button's onClick. Every
    /// other handler follows the same order: sound, then load.
    /// </summary>
    public void OnClickTirassic1()
    {
        // Sound counts as on when the stored value is 0, which is also the fallback when the key
        // is missing. If no active object carries the "ButtonSound" tag, or it lacks an
        // AudioSource, the call throws and "1Tirassic" is never loaded.
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        // This replaces the open scenes with the named one, in single mode. The name must be in
        // the build settings for the load to happen.
        SceneManager.LoadScene("1Tirassic");
    }
    public void OnClickTirassic2()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("2Tirassic");
    }
    public void OnClickTirassic3()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("3Tirassic");
    }
    public void OnClickTirassic4()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("4Tirassic");
    }
    public void OnClickTirassic5()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("5Tirassic");
    }
    public void OnClickTirassic6()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("6Tirassic");
    }
    public void OnClickTirassic7()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("7Tirassic");
    }
    public void OnClickTirassic8()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("8Tirassic");
    }
    public void OnClickTirassic9()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("9Tirassic");
    }
    public void OnClickTirassic10()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) { GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play(); }
        SceneManager.LoadScene("10Tirassic");
    }
}
