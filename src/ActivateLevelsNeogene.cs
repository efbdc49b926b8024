/*
 * Reads Neogene progress from PlayerPrefs once in Start and makes the matching level buttons
 * interactable. The if/else chain tests "9Neogene" first and works down to "1Neogene"; only the
 * first key equal to 1 takes effect. That key's number N enables buttons 2 through N+1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsNeogene : MonoBehaviour
{
    /// <summary>
    /// No field exists for level 1. A null field throws as soon as a branch that includes it runs.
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
        // The order matters. If "1Neogene" were tested first, it would match and open only button
        // 2 even when later levels are recorded. A value of 2 or more fails the == 1 test, just
        // like a missing key.
        if (PlayerPrefs.GetInt("9Neogene", 0) == 1)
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
        else if (PlayerPrefs.GetInt("8Neogene", 0) == 1)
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
        else if (PlayerPrefs.GetInt("7Neogene", 0) == 1)
        {
            // Example: with "7Neogene" = 1 and "8Neogene" and "9Neogene" not equal to 1, buttons 2
            // through 8 are enabled. Buttons 9 and 10 are left untouched.
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        }
        else if (PlayerPrefs.GetInt("6Neogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        else if (PlayerPrefs.GetInt("5Neogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        else if (PlayerPrefs.GetInt("4Neogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        else if (PlayerPrefs.GetInt("3Neogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        else if (PlayerPrefs.GetInt("2Neogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        else if (PlayerPrefs.GetInt("1Neogene", 0) == 1)
        {
            // This is the last fallback. If it also fails, every button stays as configured in the
            // scene.
            btn2.interactable = true;
        }
    }
}
