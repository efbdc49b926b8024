/*
 * Enables Paleozoic level-select buttons in Start according to saved progress. The PlayerPrefs
 * keys "9PaleozoicEra" to "1PaleozoicEra" are tested from highest to lowest, and the first one
 * holding 1 picks the branch; a missing key reads as 0. That branch sets btn2 up to one button
 * past the flag's number to interactable, and nothing here ever sets a button back to false.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsPaleozoicEra : MonoBehaviour {

    /// <summary>
    /// Inspector-assigned references for buttons 2 to 10; each must be set if the chosen branch
    /// reaches it, while the first button has no field and is left alone.
    /// </summary>
    public Button btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;

    void Start() {
        // Key 9 is the highest flag tested and enables all nine fields, up to btn10.
        if (PlayerPrefs.GetInt("9PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
            btn10.interactable = true;
        } else if (PlayerPrefs.GetInt("8PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
        } else if (PlayerPrefs.GetInt("7PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        } else if (PlayerPrefs.GetInt("6PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        } else if (PlayerPrefs.GetInt("5PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        } else if (PlayerPrefs.GetInt("4PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        } else if (PlayerPrefs.GetInt("3PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        } else if (PlayerPrefs.GetInt("2PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
        } else if (PlayerPrefs.GetInt("1PaleozoicEra", 0) == 1) {
            btn2.interactable = true;
        }
    }
}
