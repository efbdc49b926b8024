/*
 * When the player enters this trigger, two coroutines start together: one raises the flag sprite,
 * and the other waits one second and then asks the level controller to show the completed menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class FinishFlag : MonoBehaviour{

    public GameObject flagUp;
    
    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            StartCoroutine(RaiseFlag());
            StartCoroutine(LevelCompleted());
        }
    }
    IEnumerator RaiseFlag() {
        float finalPositionY = 0.45f;
        // Each frame adds 0.1, so starting from 0 it takes five frames and stops near 0.5, just
        // past the target.
        while (flagUp.transform.localPosition.y < finalPositionY) {
            flagUp.transform.localPosition = new Vector3(flagUp.transform.localPosition.x, flagUp.transform.localPosition.y + 0.1f, flagUp.transform.localPosition.z);
            yield return new WaitForEndOfFrame();
        }
    }

    IEnumerator LevelCompleted() {
        yield return new WaitForSeconds(1);
        GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>().ActivateLevelCompletedMenu();
    }
}
