/*
 * When the player enters this trigger, it sets a public field for other code to read and raises
 * the flag sprite.
 */
using UnityEngine;
using System.Collections;

public class FlagController : MonoBehaviour{

    public GameObject flagUp;
    public bool hasPlayerReachedFlag;

    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Player") {
            hasPlayerReachedFlag = true;
            StartCoroutine(RaiseFlag());
        }
    }
    IEnumerator RaiseFlag() {
        float finalPositionY = 0.45f;
        // It moves 0.05 per physics step rather than per frame, so its pace follows the fixed
        // timestep.
        while (flagUp.transform.localPosition.y < finalPositionY) {
            flagUp.transform.localPosition = new Vector3(flagUp.transform.localPosition.x, flagUp.transform.localPosition.y + 0.05f, flagUp.transform.localPosition.z);
            yield return new WaitForFixedUpdate();
        }
    }
}
