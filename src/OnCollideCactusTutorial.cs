/*
 * When an Enemy-tagged collider enters, finds the GameController-tagged object and calls
 * ShowHowToBend on its TutorialGameController.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnCollideCactusTutorial : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Enemy")
        {
            GameObject gameController = GameObject.FindWithTag("GameController");
            TutorialGameController control = gameController.GetComponent<TutorialGameController>();
            control.ShowHowToBend();
        }
    }
}
