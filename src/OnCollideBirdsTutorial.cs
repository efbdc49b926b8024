/*
 * When a Bird-tagged collider enters, finds the GameController-tagged object and calls
 * OnWellBended on its TutorialGameController.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnCollideBirdsTutorial : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Bird")
        {
            GameObject gameController = GameObject.FindWithTag("GameController");
            TutorialGameController control = gameController.GetComponent<TutorialGameController>();
            control.OnWellBended();
        }
    }
}
