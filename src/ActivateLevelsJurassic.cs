/*
 * When the scene starts, this checks the Jurassic progress flags in PlayerPrefs and unlocks the
 * matching level buttons. It tests "9Jurassic" first and works down to "1Jurassic". Only the first
 * key equal to 1 takes effect, so the highest flag wins and the others are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ActivateLevelsJurassic : MonoBehaviour
{
    /// <summary>
    /// These are the level-select buttons for levels 2 to 10; level 1 has no field and is left
    /// alone. An unassigned button makes the assignment throw once its branch reaches it.
    /// </summary>
    public Button btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10;
    /// <summary>
    /// Key N set to 1 enables btn2 up to btn(N+1). For example, "6Jurassic" = 1, with keys 7 to 9
    /// not equal to 1, opens btn2 to btn7. A stored 2 or any other value is not counted as
    /// unlocked.
    /// </summary>
    void Start()
    {
        // 10 level-ს გახსნა
        if (PlayerPrefs.GetInt("9Jurassic", 0) == 1)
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
        else if (PlayerPrefs.GetInt("8Jurassic", 0) == 1)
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
        else if (PlayerPrefs.GetInt("7Jurassic", 0) == 1)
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
        else if (PlayerPrefs.GetInt("6Jurassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
            btn7.interactable = true;
        }
        // 6 level-ს გახსნა
        else if (PlayerPrefs.GetInt("5Jurassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
            btn6.interactable = true;
        }
        // 5 level-ს გახსნა
        else if (PlayerPrefs.GetInt("4Jurassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
            btn5.interactable = true;
        }
        // 4 level-ს გახსნა
        else if (PlayerPrefs.GetInt("3Jurassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
            btn4.interactable = true;
        }
        // 3 level-ს გახსნა
        else if (PlayerPrefs.GetInt("2Jurassic", 0) == 1)
        {
            btn2.interactable = true;
            btn3.interactable = true;
        }
        // 2 level-ს გახსნა
        else if (PlayerPrefs.GetInt("1Jurassic", 0) == 1)
        {
            // This is the last check. When keys 1 to 9 all differ from 1, or were never written
            // (GetInt returns 0), nothing is enabled and the buttons stay as the scene set them.
            btn2.interactable = true;
        }
    }
}
