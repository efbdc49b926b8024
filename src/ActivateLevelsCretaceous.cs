/*
 * On scene start, this reads saved progress flags from PlayerPrefs and makes the matching
 * Cretaceous level-select buttons clickable. The keys "9Cretaceous" down to "1Cretaceous" are
 * tested in that order, and the first one that stores exactly 1 decides how many buttons open.
 * Keys below that one are not read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ActivateLevelsCretaceous : MonoBehaviour
{
    /// <summary>
    /// These are the buttons for levels 2 to 10 in order. No field exists for level 1, so its
    /// button is never changed here. Any button a branch touches must be assigned, or setting
    /// interactable on it throws and the rest of that branch is skipped.
    /// </summary>
    public Button btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;
    /// <summary>
    /// If key N equals 1, btn2 through btn(N+1) open. For example, if "3Cretaceous" is 1 and keys 4
    /// to 9 are not, btn2, btn3 and btn4 are enabled. Buttons are only switched on here, never off.
    /// </summary>
    void Start()
    {
        // 10 level-ს გახსნა
        if (PlayerPrefs.GetInt("9Cretaceous", 0) == 1)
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
        else if (PlayerPrefs.GetInt("8Cretaceous", 0) == 1)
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
        else if (PlayerPrefs.GetInt("7Cretaceous", 0) == 1)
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
        else if (PlayerPrefs.GetInt("6Cretaceous", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        // 6 level-ს გახსნა
        else if (PlayerPrefs.GetInt("5Cretaceous", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        // 5 level-ს გახსნა
        else if (PlayerPrefs.GetInt("4Cretaceous", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        // 4 level-ს გახსნა
        else if (PlayerPrefs.GetInt("3Cretaceous", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        // 3 level-ს გახსნა
        else if (PlayerPrefs.GetInt("2Cretaceous", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        // 2 level-ს გახსნა
        else if (PlayerPrefs.GetInt("1Cretaceous", 0) == 1)
        {
            // Suppose no key from 1 to 9 holds 1, including when nothing was ever saved and GetInt
            // falls back to 0. Then no branch runs, and every button keeps the interactable state
            // it had in the scene.
            btn2.interactable = true;
        }
    }
}
