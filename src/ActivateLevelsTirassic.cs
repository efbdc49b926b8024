/*
 * At startup, this turns the Tirassic progress flags in PlayerPrefs into clickable level buttons.
 * The else-if chain tests "9Tirassic" first and goes down to "1Tirassic". It stops at the first
 * key whose value is exactly 1, so a higher flag always takes priority over lower ones.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ActivateLevelsTirassic : MonoBehaviour
{
    /// <summary>
    /// These are the buttons for levels 2 to 10; level 1 has no field here. A branch throws when it
    /// reaches a button left unassigned, and the buttons after it in that branch stay unchanged.
    /// </summary>
    public Button btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;
    /// <summary>
    /// Key N equal to 1 opens btn2 through btn(N+1). For example, "8Tirassic" = 1, with "9Tirassic"
    /// not equal to 1, enables btn2 to btn9 and leaves btn10 as it was. Nothing here ever disables
    /// a button.
    /// </summary>
    void Start()
    {
        // 10 level-ს გახსნა
        if (PlayerPrefs.GetInt("9Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
            btn10.interactable = true;
        }
        // 9 level-ს გახსნა
        else if (PlayerPrefs.GetInt("8Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
            btn9.interactable = true;
        }
        // 8 level-ს გახსნა
        else if (PlayerPrefs.GetInt("7Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        }
        // 7 level-ს გახსნა
        else if (PlayerPrefs.GetInt("6Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        // 6 level-ს გახსნა
        else if (PlayerPrefs.GetInt("5Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        // 5 level-ს გახსნა
        else if (PlayerPrefs.GetInt("4Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        // 4 level-ს გახსნა
        else if (PlayerPrefs.GetInt("3Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        // 3 level-ს გახსნა
        else if (PlayerPrefs.GetInt("2Tirassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        // 2 level-ს გახსნა
        else if (PlayerPrefs.GetInt("1Tirassic", 0) == 1)
        {
            // If every key from 1 to 9 is missing or holds something other than 1, no branch runs
            // and no button changes.
            btn2.interactable = true;
        }
    }
}
