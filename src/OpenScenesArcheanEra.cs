/*
 * Click handlers for the ten Archean level buttons. Each one plays a shared button click sound
 * when the "Sound" preference is 0, which is also the value read when the key was never saved, and
 * then loads the scene whose name is its number followed by "ArcheanEra". The handlers hold no
 * state and differ only in the scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenScenesArcheanEra : MonoBehaviour {

    /// <summary>
    /// Public so a Button's OnClick event can bind it in the Inspector.
    /// </summary>
    public void OnClickArchaeran1() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            // Needs an active object tagged ButtonSound carrying an AudioSource, found anew on
            // each click.
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Loading by name works only if the scene is included in the build settings.
        SceneManager.LoadScene("1ArcheanEra");
    }

    public void OnClickArchaeran2() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("2ArcheanEra");
    }

    public void OnClickArchaeran3() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("3ArcheanEra");
    }

    public void OnClickArchaeran4() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("4ArcheanEra");
    }

    public void OnClickArchaeran5() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("5ArcheanEra");
    }

    public void OnClickArchaeran6() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("6ArcheanEra");
    }

    public void OnClickArchaeran7() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("7ArcheanEra");
    }

    public void OnClickArchaeran8() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("8ArcheanEra");
    }

    public void OnClickArchaeran9() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("9ArcheanEra");
    }

    public void OnClickArchaeran10() {
        if (PlayerPrefs.GetInt("Sound", 0) == 0) {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Same pattern as the others; the name "10ArcheanEra" must match the scene asset exactly.
        SceneManager.LoadScene("10ArcheanEra");
    }
}
