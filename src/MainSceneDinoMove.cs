/*
 * Moves a character steadily to the right every frame. On start it picks one of five behaviour
 * patterns at random. Each pattern runs as an endless coroutine that mixes jumps, made through the
 * Rigidbody2D, with bend and walk animator triggers. The static fields i and j hold the current
 * and previous pick and are shared by all instances, so two picks in a row always differ. Because
 * j starts at 0, the first pick is never pattern 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainSceneDinoMove : MonoBehaviour {

    private Vector3 distanceToMove = new Vector3(1, 0, 0);
    private float velocity;

    private Animator animator;

    private bool isTouchingFloor;

    private static int i, j;

    private void Start () {
        animator = GetComponent<Animator>();
        velocity = 10f;
        animator.SetTrigger("JumpingToWalking");
        StartAction();
	}
	
	private void Update () {

        // Lerp toward a point one unit ahead with t = velocity * smoothDeltaTime moves t units per
        // frame, about 0.16 at 60 fps. Lerp clamps t to 1, so a long frame moves at most one unit.
        transform.position = Vector3.Lerp(transform.position, transform.position + distanceToMove, velocity * Time.smoothDeltaTime);

    }

    private void StartAction() {
        do {
            // Random.Range with ints excludes the upper bound, so the pick is 0 to 4.
            i = Random.Range(0, 5);
        } while (i == j);
        j = i;
        // Pattern 0 starts no coroutine, so the character only moves forward.
        if (i == 0) {
            //corre
        }else if (i == 1) {
            StartCoroutine(GoJumping());
        }else if (i == 2) {
            StartCoroutine(GoBendingSometimes());
        }else if (i == 3) {
            StartCoroutine(GoJumpingAndBending());
        }else if (i == 4) {
            StartCoroutine(GoJumpingWalkingAndBending());
        }
    }

    private IEnumerator GoJumping() {
        while (true) {
            Jump();
            yield return new WaitForSeconds(1.5f);
        }
    }

    private IEnumerator GoBendingSometimes() {
        while (true) {
            yield return new WaitForSeconds(1.5f);
            Bend();
            yield return new WaitForSeconds(1.5f);
            BendToWalk();
        }
    }

    private IEnumerator GoJumpingWalkingAndBending() {
        while (true) {
            yield return new WaitForSeconds(1.0f);
            Bend();
            yield return new WaitForSeconds(0.5f);
            BendToWalk();
            Jump();
        }
    }

    private IEnumerator GoJumpingAndBending() {
        while (true) {
            yield return new WaitForSeconds(1f);
            Bend();
            yield return new WaitForSeconds(1f);
            BendToWalk();
            Jump();
        }
    }

    private void Jump () {
        // Keeps the current horizontal speed and replaces only the vertical one.
        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 12f);
        isTouchingFloor = false;
    }

    private void Bend () {
        animator.SetTrigger("WalkingToBending");
    }

    private void BendToWalk() {
        animator.SetTrigger("BendingToWalking");
    }

    private void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag == "Floor") {
            isTouchingFloor = true;
        }
    }
}
