/*
 * Enables the IceEra level-select buttons in Start, based on progress stored in PlayerPrefs. Keys
 * "9IceEra" down to "1IceEra" are checked in turn, and the first key equal to 1 decides: key N
 * enables buttons 2 through N+1. Buttons are only ever switched on, never off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsIceEra : MonoBehaviour
{
    /// <summary>
    /// These fields cover levels 2 to 10 only. Each field that a reached branch uses must be
    /// assigned in the Inspector, or Start throws a NullReferenceException.
    /// </summary>
    public Button btn2;
    public Button btn3;
    public Button btn4;
    public Button btn5;
    public Button btn6;
    public Button btn7;
    public Button btn8;
    public Button btn9;
    public Button btn10;
    // Start is called before the first frame update
    void Start()
    {
        // Keys are checked from the highest down, so the furthest level wins. A missing key reads
        // as 0, and any stored value other than 1 counts as unset.
        if (PlayerPrefs.GetInt("9IceEra", 0) == 1)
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
        else if (PlayerPrefs.GetInt("8IceEra", 0) == 1)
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
        else if (PlayerPrefs.GetInt("7IceEra", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        }
        else if (PlayerPrefs.GetInt("6IceEra", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        else if (PlayerPrefs.GetInt("5IceEra", 0) == 1)
        {
            // Example: with "5IceEra" = 1 and keys 6 to 9 unset, this branch enables buttons 2
            // through 6. Buttons 7 through 10 keep their scene state.
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        else if (PlayerPrefs.GetInt("4IceEra", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        else if (PlayerPrefs.GetInt("3IceEra", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        else if (PlayerPrefs.GetInt("2IceEra", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        else if (PlayerPrefs.GetInt("1IceEra", 0) == 1)
        {
            // If no key equals 1, no branch runs and all buttons keep the interactable state set
            // in the scene.
            btn2.interactable = true;
        }
    }
}
