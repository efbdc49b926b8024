using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Leads the player through the tutorial: jump the cactus, crouch under the bird, then get down
/// faster from a jump. A hit repeats the step; the last step stores "TutorialCompleted" and goes
/// on to the play menu.
/// </summary>
public class TutorialGameController : MonoBehaviour
{
    public Text txtTutorial;
    public Text txtJump;
    public Text txtBend;
    public GameObject jumpButton;
    public GameObject bendButton;
    public GameObject cactus;
    public GameObject bird;

    private GameObject player;
    private float cactusAhead, birdAhead;

    // 0 welcome, 1 jump the cactus, 2 crouch, 3 crouch under the bird, 4 get down faster, 5 done.
    private int step;

    void Start()
    {
        player = GameObject.FindWithTag("Player");
        player.GetComponent<DinoMove>().SetVelocityDino(7.6f);
        // The enemies are sent again at the same distance ahead of the player.
        cactusAhead = cactus.transform.position.x - player.transform.position.x;
        birdAhead = bird.transform.position.x - player.transform.position.x;
        cactus.SetActive(false);
        bird.SetActive(false);
        jumpButton.SetActive(false);
        bendButton.SetActive(false);
        txtJump.text = string.Empty;
        txtBend.text = string.Empty;
        txtTutorial.text = LanguageManager.GetString(LanguageManager.welcometothejumpingdino);
        StartCoroutine(JumpStep(2f));
    }

    IEnumerator JumpStep(float wait)
    {
        yield return new WaitForSeconds(wait);
        step = 1;
        txtTutorial.text = string.Empty;
        jumpButton.SetActive(true);
        SendEnemy(cactus, cactusAhead);
    }

    /// <summary>
    /// The cactus has reached the trigger in front of the player.
    /// </summary>
    public void CanJumpCactus()
    {
        if (step == 1)
        {
            txtJump.text = LanguageManager.GetString(LanguageManager.taptojump);
        }
    }

    /// <summary>
    /// The cactus has been jumped and left behind.
    /// </summary>
    public void ShowHowToBend()
    {
        if (step == 1)
        {
            step = 2;
            cactus.SetActive(false);
            txtJump.text = string.Empty;
            txtTutorial.text = LanguageManager.GetString(LanguageManager.howtobend);
            bendButton.SetActive(true);
            txtBend.text = LanguageManager.GetString(LanguageManager.holdtobend);
        }
    }

    /// <summary>
    /// The crouch button was held half a second; the bird comes next.
    /// </summary>
    public void OnBended()
    {
        if (step == 2)
        {
            step = 3;
            txtTutorial.text = LanguageManager.GetString(LanguageManager.nice);
            SendEnemy(bird, birdAhead);
        }
    }

    /// <summary>
    /// The bird has passed over the crouched player.
    /// </summary>
    public void OnWellBended()
    {
        if (step == 3)
        {
            step = 4;
            bird.SetActive(false);
            txtBend.text = string.Empty;
            txtTutorial.text = LanguageManager.GetString(LanguageManager.wellbendedlaststep);
            StartCoroutine(DownFasterStep());
        }
    }

    IEnumerator DownFasterStep()
    {
        yield return new WaitForSeconds(2f);
        txtTutorial.text = LanguageManager.GetString(LanguageManager.downfaster);
        txtBend.text = LanguageManager.GetString(LanguageManager.taptogetdownfaster);
        SendEnemy(bird, birdAhead);
    }

    /// <summary>
    /// The last bird has passed: the tutorial is completed.
    /// </summary>
    public void OnWellBendedTwo()
    {
        if (step == 4 && bird.activeInHierarchy)
        {
            step = 5;
            bird.SetActive(false);
            txtBend.text = string.Empty;
            txtTutorial.text = LanguageManager.GetString(LanguageManager.nowyoucanplay);
            PlayerPrefs.SetInt("TutorialCompleted", 1);
            StartCoroutine(EndTutorial());
        }
    }

    IEnumerator EndTutorial()
    {
        yield return new WaitForSeconds(2f);
        txtTutorial.text = LanguageManager.GetString(LanguageManager.goodluck);
        yield return new WaitForSeconds(2f);
        MenuPlayGameController.sceneReturning = 0;
        SceneManager.LoadScene("MenuPlay");
    }

    public void PlayerHasTouchedCactus()
    {
        if (step == 1)
        {
            txtJump.text = string.Empty;
            cactus.SetActive(false);
            StartCoroutine(RepeatStep(cactus, cactusAhead));
        }
    }

    public void PlayerHasTouchedBird()
    {
        if (step == 3 || step == 4)
        {
            bird.SetActive(false);
            StartCoroutine(RepeatStep(bird, birdAhead));
        }
    }

    /// <summary>
    /// The hit is called before the player takes its death pose, so the player is revived a second
    /// later; then the enemy is sent again.
    /// </summary>
    IEnumerator RepeatStep(GameObject enemy, float ahead)
    {
        yield return new WaitForSeconds(1f);
        RevivePlayer();
        SendEnemy(enemy, ahead);
    }

    private void SendEnemy(GameObject enemy, float ahead)
    {
        enemy.transform.position = new Vector3(player.transform.position.x + ahead, enemy.transform.position.y, enemy.transform.position.z);
        enemy.SetActive(true);
    }

    /// <summary>
    /// Clears the hit, so the next collision counts again, and the death pose.
    /// </summary>
    private void RevivePlayer()
    {
        player.GetComponent<DinoInfinitMode>().setIntTo0();
        player.GetComponent<Animator>().enabled = true;
        player.GetComponent<Animator>().Rebind();
        player.GetComponent<Animator>().SetBool("IsWalking", true);
    }
}
