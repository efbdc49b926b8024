/*
 * Clears the player's on-platform flag when a Player-tagged object enters this 2D trigger.
 */
using UnityEngine;

public class LeavingPlatform : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			col.gameObject.GetComponentInChildren<ArmageddonPlayerController>().SetIfPlayerIsInPlatform(false);
		}
	}
}
