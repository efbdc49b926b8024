/*
 * Reports tutorial trigger hits to the GameController's TutorialGameController: a Bird entering
 * calls OnWellBendedTwo, an Enemy calls ShowHowToBend.
 */
using UnityEngine;

public class OnTouchBirdsTutorial : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "Bird") {
            GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().OnWellBendedTwo();
        } else if (col.tag == "Enemy") {
            GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().ShowHowToBend();
        }
    }
}
