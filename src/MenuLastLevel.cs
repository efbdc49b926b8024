/*
 * Puts the localized congratulations text into its label when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLastLevel : MonoBehaviour {

    public Text congrats;

    // Use this for initialization
    void Awake () {
        congrats.text = LanguageManager.GetString(LanguageManager.congratulations);
    }
}
