/*
 * Turns on Paleogene level-select buttons when the scene starts, using flags saved in PlayerPrefs
 * under "1Paleogene" to "9Paleogene". Start tests the flags from 9 downward, and the first one
 * equal to 1 enables buttons 2 through that number plus one. Nothing is ever disabled, so locked
 * buttons rely on their scene setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateLevelsPaleogene : MonoBehaviour
{
    /// <summary>
    /// These must be assigned in the Inspector for levels 2 to 10. A branch that reaches an
    /// unassigned one throws a NullReferenceException.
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
        // The highest flag is checked first so the furthest recorded level decides. Unset keys
        // return the default 0, and only exactly 1 counts as reached.
        if(PlayerPrefs.GetInt("9Paleogene", 0) == 1)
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
        else if(PlayerPrefs.GetInt("8Paleogene", 0) == 1)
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
        else if(PlayerPrefs.GetInt("7Paleogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
            btn8.interactable = true;
        }
        else if (PlayerPrefs.GetInt("6Paleogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        else if (PlayerPrefs.GetInt("5Paleogene", 0) == 1)
        {
            // Example: "5Paleogene" = 1 with 6 to 9 not set enables buttons 2 through 6. Buttons 7
            // to 10 stay as the scene left them.
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        else if (PlayerPrefs.GetInt("4Paleogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        else if (PlayerPrefs.GetInt("3Paleogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        else if (PlayerPrefs.GetInt("2Paleogene", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        else if(PlayerPrefs.GetInt("1Paleogene", 0) == 1)
        {
            // Flag 1 alone opens only button 2. When no flag is 1, Start changes nothing.
            btn2.interactable = true;
        }
    }

}
