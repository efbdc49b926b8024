/*
 * Calls CanJumpCactus on the tagged GameController's TutorialGameController whenever an
 * Enemy-tagged collider enters this trigger.
 */
using UnityEngine;

public class OnTouchCactusTutorial : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "Enemy") {
            GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().CanJumpCactus();
        }
    }
}
