/*
 * Turns the player character's first blocking collision into a game event and a death animation. A
 * private latch lets through only the first hit on anything not tagged Floor, Coin or MainCamera,
 * until setIntTo0 resets it to 0. The active scene's name decides which controller component is
 * fetched from the GameController-tagged object.
 */
using UnityEngine;

public class DinoInfinitMode : MonoBehaviour{

    private int i;
    public void setIntTo0() { i = 0; }

    void Start()
    {
        i = 0;
        GetComponent<Animator>().SetTrigger("StartJumping");
        GetComponent<Animator>().SetBool("IsWalking", true);
    }

    private void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag != "Floor" && col.gameObject.tag != "Coin" && col.gameObject.tag != "MainCamera" && i == 0) {
            i++;
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "InfiniteMode") {
                GameObject.FindWithTag("GameController").GetComponent<InfinitModeGameController>().ActivateGameOverMenu();
            }
            else if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Armageddon"){
                GameObject.FindWithTag("GameController").GetComponent<ArmageddonGameController>().ActivateGameOverMenu();
            }
            else if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Tutorial") {
                // In the tutorial, Enemy-tagged hits go to the cactus handler and any other
                // counted tag goes to the bird handler.
                if (col.gameObject.tag == "Enemy") {
                    GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().PlayerHasTouchedCactus();
                }
                else {
                    GameObject.FindWithTag("GameController").GetComponent<TutorialGameController>().PlayerHasTouchedBird();
                }
            }
            else if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Main") {
                if (col.gameObject.tag == "Flag") {
                    GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>().ActivateLevelCompletedMenu();
                }
                else {
                    GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>().ActivateGameOverMenu();
                }
            }
            // Bending disables the Animator, which freezes the current pose instead of firing Die.
            // Armageddon reads bending from the Player-tagged object, and other scenes read it
            // from this object's children. Outside Armageddon, a Flag hit always fires Die.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Armageddon") {
                if (GameObject.FindWithTag("Player").GetComponentInChildren<FeetPlayer>().IsBending()) {
                    GetComponent<Animator>().enabled = false;
                }
                else {
                    GetComponent<Animator>().SetTrigger("Die");
                }
            }
            else {
                if (GetComponentInChildren<FeetPlayer>().IsBending() && col.gameObject.tag != "Flag") {
                    GetComponent<Animator>().enabled = false;
                }
                else {
                    GetComponent<Animator>().SetTrigger("Die"); 
                }
            }
        }
    }


}
