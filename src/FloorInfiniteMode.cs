/*
 * Jump and duck logic for infinite and level modes. It sits on the floor object and acts on the
 * Player-tagged object's Rigidbody2D and Animator. Unlike the Armageddon controller, Jump sets
 * isJumping and fires the jump animations itself, and OnCollisionEnter2D detects landing when the
 * player touches this floor. Input scripts call Jump, BendTrue and BendFalse. AutomaticJump
 * buffers a jump pressed in the air for about 0.17 s, and StartingAfterContinue marks the player
 * airborne again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FloorInfiniteMode : MonoBehaviour
{
    GameObject player;
    float fuerzaSalto;
    bool isJumping;
    bool isBending;
    AudioSource jumpSound;
    private float gravityScaleInicial;
    Rigidbody2D rigidBody2D;
    private Animator animator;
    private bool playerIsTouchingFloor;

    void Start()
    {
        fuerzaSalto = 12;
        
        player = GameObject.FindWithTag("Player");
        // Starts airborne, so the first contact with this floor runs the landing branch.
        isJumping = true;
        isBending = false;
        jumpSound = GameObject.FindWithTag("JumpSound").GetComponent<AudioSource> ();
        gravityScaleInicial = player.GetComponent<Rigidbody2D>().gravityScale;
        rigidBody2D = player.GetComponent<Rigidbody2D>();
        animator = player.GetComponent<Animator>();
    }

    /// <summary>
    /// From the ground or a duck the jump happens at once: velocity y becomes 12 and the state
    /// flips to airborne. A press while airborne only starts the buffer.
    /// </summary>
    public void Jump() {
        if ((!isJumping) &&(!isBending))
        {
            isJumping = true;
            playerIsTouchingFloor = false;
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                jumpSound.Play();
            }
            rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);
            animator.SetTrigger("WalkingToJumping");
        }
        else if (isJumping) {

            StartCoroutine(AutomaticJump());
        }
        else if (isBending)
        {
            isBending = false;
            isJumping = true;
            playerIsTouchingFloor = false;
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                jumpSound.Play();
            }
            rigidBody2D.gravityScale = gravityScaleInicial;
            rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);
            animator.SetTrigger("BendingToJumping");
        }


    }

    /// <summary>
    /// Same buffer as the Armageddon controller, with a 0.17 s window; it relies on
    /// OnCollisionEnter2D setting playerIsTouchingFloor on landing.
    /// </summary>
    IEnumerator AutomaticJump() {
        float tiempo = 0;
        float tiempoMaximo = 0.17f;

        while (true) {

            tiempo += Time.deltaTime;

            if (playerIsTouchingFloor && (!isBending) && (player.GetComponent<DinoMove>().IsPlayerMoving()))
            {                
                Jump();                                     
            }

            if (tiempo > tiempoMaximo)
            {
                yield break;
            }

            yield return new WaitForSeconds(0.01f);
        }       

        
    }

    /// <summary>
    /// In the air with upward speed below 11.8 (a fresh jump starts at 12), the duck raises gravity
    /// to 25 for a fast drop. On the ground it starts the duck animation.
    /// </summary>
    public void BendTrue() {
        if (isJumping && (rigidBody2D.velocity.y < 11.8f)){

            isBending = true;
            player.GetComponent<Rigidbody2D>().gravityScale = 25;
        }
        

        else if (!isJumping){
            isBending = true;
            animator.SetTrigger("WalkingToBending");
        }

        

    }

    /// <summary>
    /// In the air only isBending is cleared, and gravity keeps whatever BendTrue set until a later
    /// reset.
    /// </summary>
    public void BendFalse() {
       if ((!isJumping) && (isBending)){
            animator.SetTrigger("BendingToWalking");
            rigidBody2D.gravityScale = gravityScaleInicial;
            isBending = false;
        }

       else if (isJumping){
            isBending = false;
        }


    }

    /// <summary>
    /// Any contact from the Player marks it grounded, even when it was not airborne. Landing with a
    /// duck held switches to JumpingToBending and leaves gravity as it is; BendFalse on the ground
    /// or a jump from the duck resets it.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col) {

        if (col.gameObject.tag == "Player") {
            playerIsTouchingFloor = true;
            if (isJumping) {

                if (!isBending){
                    isJumping = false;
                    animator.SetTrigger("JumpingToWalking");
                    rigidBody2D.gravityScale = gravityScaleInicial;

                }
                else if (isBending){
                    isJumping = false;
                    isBending = true;
                    animator.SetTrigger("JumpingToBending");
                }
            }
        }
    }

    public bool IsJumping() {
        return isJumping;
    }
    public bool IsBending() {
        return isBending;
    }

    /// <summary>
    /// The next player contact with this floor is then handled as a landing and picks the walking
    /// or ducking animation.
    /// </summary>
    public void StartingAfterContinue() {
        isJumping = true;
        playerIsTouchingFloor = false;
    }
    

    
}
