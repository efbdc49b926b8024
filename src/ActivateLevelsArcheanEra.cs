/*
 * Unlocks level-select buttons on scene start from saved progress. Start reads integer flags named
 * "9ArcheanEra" down to "1ArcheanEra" from PlayerPrefs and stops at the first one equal to 1, so
 * only the highest set number counts. Flag N makes buttons 2 through N+1 interactable, and buttons
 * not switched on here keep the state given to them in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsArcheanEra : MonoBehaviour {

    /// <summary>
    /// Assigned in the Inspector; there is no field for the first button, so it is never changed
    /// here, and each field reached by the chosen branch must be set.
    /// </summary>
    public Button btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;

    void Start() {
        // Example: with "4ArcheanEra" at 1 and keys 5 to 9 unset or not 1, the checks fall through
        // to the fourth branch and buttons 2 to 5 are enabled.
        if (PlayerPrefs.GetInt("9ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
            btn10.interactable = true;
        } else if (PlayerPrefs.GetInt("8ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
        } else if (PlayerPrefs.GetInt("7ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        } else if (PlayerPrefs.GetInt("6ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        } else if (PlayerPrefs.GetInt("5ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        } else if (PlayerPrefs.GetInt("4ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        } else if (PlayerPrefs.GetInt("3ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        } else if (PlayerPrefs.GetInt("2ArcheanEra", 0) == 1) {
            btn2.interactable = true;
            btn3.interactable = true;
        } else if (PlayerPrefs.GetInt("1ArcheanEra", 0) == 1) {
            btn2.interactable = true;
        }
    }
}
