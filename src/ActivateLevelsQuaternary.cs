/*
 * Unlocks Quaternary level buttons at scene start from PlayerPrefs flags "1Quaternary" to
 * "9Quaternary". Flags are tested from 9 down and only the first equal to 1 applies: flag N makes
 * buttons 2 through N+1 interactable. Because buttons are never set back to false, their locked
 * state comes from the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsQuaternary : MonoBehaviour
{
    /// <summary>
    /// There is no field for level 1. Every field up to the highest reached flag plus one must be
    /// assigned, or Start throws a NullReferenceException.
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
        // Checking descending means the most advanced flag wins over lower ones. A missing key
        // reads as 0, and values other than 1 are treated as not reached.
        if (PlayerPrefs.GetInt("9Quaternary", 0) == 1)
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
        else if (PlayerPrefs.GetInt("8Quaternary", 0) == 1)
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
        else if (PlayerPrefs.GetInt("7Quaternary", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        }
        else if (PlayerPrefs.GetInt("6Quaternary", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        else if (PlayerPrefs.GetInt("5Quaternary", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        else if (PlayerPrefs.GetInt("4Quaternary", 0) == 1)
        {
            // Example: with "4Quaternary" = 1 and flags 5 to 9 unset, buttons 2 through 5 are
            // enabled. Buttons 6 to 10 keep their scene state.
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        else if (PlayerPrefs.GetInt("3Quaternary", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        else if (PlayerPrefs.GetInt("2Quaternary", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        else if (PlayerPrefs.GetInt("1Quaternary", 0) == 1)
        {
            // If this test also fails, no button is changed.
            btn2.interactable = true;
        }
    }
}
