/*
 * Drives the player's jump and duck in the Armageddon scene through the player's own Rigidbody2D
 * and Animator. Input scripts call Jump, BendTrue and BendFalse, which change velocity, gravity
 * scale and isBending. FixedUpdate probes a small circle at the feet object against the Floor
 * layer, and after Start it is the only code that changes isJumping, firing the walk, jump and
 * duck animation triggers as the player leaves or lands. A jump pressed in the air starts
 * AutomaticJump, which keeps retrying for a short window so a press just before landing still
 * jumps. Start must run before any input, since it caches the components and tagged objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArmageddonPlayerController : MonoBehaviour
{
    private GameObject player;
    private float fuerzaSalto;
    private bool isJumping;
    private bool isBending;
    private AudioSource jumpSound;
    private float gravityScaleInicial;
    private Rigidbody2D rigidBody2D;
    private Animator animator;
    private bool playerIsTouchingFloor;
    private LayerMask mascaraSuelo;
    private GameObject piesJugador;


    // Start is called before the first frame update
    void Start()
    {
        // Upward speed a jump sets, in units per second; BendTrue's 11.8 threshold sits just below
        // it.
        fuerzaSalto = 12;

        mascaraSuelo = LayerMask.GetMask("Floor");

        player = this.gameObject;
        piesJugador = GameObject.FindWithTag("piesJugador");
        // Starting as airborne means the first FixedUpdate that finds floor under the feet runs
        // the landing branch, which sets playerIsTouchingFloor and the walking animation.
        isJumping  = true;
        isBending = false;
        jumpSound = GameObject.FindWithTag("JumpSound").GetComponent<AudioSource> ();
        // Kept so every path that ends a fast fall (landing, a release on the ground, a jump from
        // a duck) can undo the gravity of 25 that BendTrue sets.
        gravityScaleInicial = player.GetComponent<Rigidbody2D>().gravityScale;
        rigidBody2D = player.GetComponent<Rigidbody2D>();
        animator = player.GetComponent<Animator>();
    }

    /// <summary>
    /// Only sets vertical speed here; isJumping stays false until FixedUpdate no longer finds floor
    /// under the feet, and that is where WalkingToJumping fires.
    /// </summary>
    public void Jump() {
        if ((!isJumping) &&(!isBending))
        {
            playerIsTouchingFloor = false;

            // PlayerPrefs.GetInt returns 0 for a missing key, so the jump sound plays unless Sound
            // was saved as something else.
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                jumpSound.Play();
            }

            rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);
        }
        else if (isJumping) {

            StartCoroutine(AutomaticJump());
        }
        else if (isBending)
        {

            // As above, FixedUpdate sets isJumping, drops the duck and fires BendingToJumping once
            // the feet leave the floor.
            playerIsTouchingFloor = false;

            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                jumpSound.Play();
            }

            rigidBody2D.gravityScale = gravityScaleInicial;
            rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);
        }


    }

    /// <summary>
    /// Jump buffer: it polls about every 0.01 s, or once a frame if frames are slower, and jumps
    /// once FixedUpdate has marked a landing, the player is not ducking and DinoMove reports
    /// movement. tiempo sums Time.deltaTime, so the window closes once more than 0.15 s of frame
    /// time has passed. A successful Jump clears playerIsTouchingFloor, so later passes only jump
    /// after another landing.
    /// </summary>
    IEnumerator AutomaticJump() {
        float tiempo = 0;
        float tiempoMaximo = 0.15f;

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
    /// On the ground this just starts the duck. In the air it is refused while the player rises
    /// faster than 11.8, which is right after a jump sets 12. Once gravity has slowed the rise,
    /// gravity goes to 25 and pulls the player down fast until a landing or a jump resets it.
    /// </summary>
    public void BendTrue() {
    
        if (!isJumping)
        {
            isBending = true;
            animator.SetTrigger("WalkingToBending");
        }
        else if (isJumping && (rigidBody2D.velocity.y < 11.8f ))
        {
            isBending = true;
            player.GetComponent<Rigidbody2D>().gravityScale = 25;
        }     

    }

    /// <summary>
    /// On the ground the duck ends and gravity is reset. In the air only the flag clears, and the
    /// raised gravity stays until FixedUpdate handles the landing.
    /// </summary>
    public void BendFalse()
    {       

       if ((!isJumping) && (isBending))
       {
            isBending = false;
            animator.SetTrigger("BendingToWalking");
            rigidBody2D.gravityScale = gravityScaleInicial;
       }

       else if (isJumping)
        {
            isBending = false;
        }
    }

    void FixedUpdate()
    {
        
        // Landing: the circle of radius 0.06 at the feet overlaps a Floor collider while the
        // player is still marked airborne. Both branches restore gravity, and the animation
        // depends on whether a duck was held during the fall.
        if ((Physics2D.OverlapCircle(new Vector2(piesJugador.transform.position.x, piesJugador.transform.position.y), 0.06f, mascaraSuelo)) && isJumping)
        {
            if (!isBending)
            {
                isJumping = false;
                animator.SetTrigger("JumpingToWalking");
                playerIsTouchingFloor = true;
                rigidBody2D.gravityScale = gravityScaleInicial;

            }
            else if (isBending)
            {
                isJumping = false;
                isBending = true;
                animator.SetTrigger("JumpingToBending");
                playerIsTouchingFloor = true;
                rigidBody2D.gravityScale = gravityScaleInicial;

            }
        }
        // Leaving the floor, by a jump or by walking off an edge. A duck held on the ground is
        // dropped here, so the player goes airborne in the jumping animation.
        if ((Physics2D.OverlapCircle(new Vector2(piesJugador.transform.position.x, piesJugador.transform.position.y), 0.06f, mascaraSuelo) == null) && (!isJumping))
        {
            isJumping = true;
            playerIsTouchingFloor = false;
            if (isBending)
            {
                isBending = false;
                animator.SetTrigger("BendingToJumping");
            }
            else
            {
                animator.SetTrigger("WalkingToJumping");
            }

        }
    }

    public void SetIfPlayerIsInPlatform(bool isinplatform) {
        
    }

    public bool IsBending() {
        return isBending;
    }

}
