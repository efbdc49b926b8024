/*
 * Controls the player's jumping and crouching from a child of the player object, using three
 * flags: isJumping, isBending and isTouchingFloor. Floor collisions set and clear contact and
 * choose the animator trigger. Jump, BendTrue and BendFalse act only in the flag states that allow
 * them. Crouching in the air raises gravity to 25 to drop faster, and landing or jumping from a
 * crouch restores the starting gravity.
 */
using UnityEngine;
using System.Collections;

public class FeetPlayer : MonoBehaviour 
{
	GameObject player;
	float jumpStrenght;
	bool isJumping, isBending, isTouchingFloor;
	float gravityScaleInicial;
	Animator animator;

	AudioSource jumpSound;

	Rigidbody2D rigidBody2D;

	void Start () 
	{
		jumpStrenght = 11.5f;
		player = transform.parent.gameObject;
		rigidBody2D = player.GetComponent<Rigidbody2D>();
		// Starts as airborne, so the first floor contact fires JumpingToWalking and makes jumping
		// possible.
		isJumping = true;
		isBending = false;
		isTouchingFloor = false;
		// The jump sound is optional here; Jump plays it only when one was found.
		try
		{
			jumpSound = GameObject.FindWithTag("JumpSound").GetComponent<AudioSource>();
		}
		catch{}
		gravityScaleInicial = player.GetComponent<Rigidbody2D>().gravityScale;
		animator = player.GetComponent<Animator>();
		animator.SetTrigger("StartJumping");
	}

	public void Jump () 
	{
		if(!isJumping && !isBending && isTouchingFloor)//Primer salto
		{
			isTouchingFloor = false;

			if (PlayerPrefs.GetInt("Sound", 0) == 0 && jumpSound != null)
			{
				jumpSound.Play();
			}
			rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, jumpStrenght);
		}
		else if(isJumping && !isTouchingFloor)
		{
			// A press while still airborne is buffered: AutomaticJump retries for about 0.15
			// seconds and jumps as soon as the feet land.
			StartCoroutine(AutomaticJump());
		}
		else if(isBending && isTouchingFloor)
		{
			isBending =  false;
			isJumping = true;
			if (PlayerPrefs.GetInt("Sound", 0) == 0 && jumpSound != null)
			{
				jumpSound.Play();
			}
			rigidBody2D.gravityScale = gravityScaleInicial;
			rigidBody2D.velocity = new Vector2(player.GetComponent<Rigidbody2D>().velocity.x, jumpStrenght);
			animator.SetTrigger("BendingToJumping");
		}
	}

	IEnumerator AutomaticJump()
	{
		float tiempo = 0f;
		float tiempoMaximo = .15f;
		
		while(true){
			tiempo += Time.deltaTime;
			// A retry happens only while DinoMove reports movement. A successful Jump clears
			// isTouchingFloor, so later retries in the same window do nothing.
			if(isTouchingFloor && !isBending && player.GetComponent<DinoMove>().IsPlayerMoving())
			{
				Jump();
			}
			if(tiempo > tiempoMaximo)
			{
				yield break;
			}
			yield return new WaitForSeconds(.01f);
		}
	}

	public void BendTrue()
	{
		if(!isTouchingFloor && isJumping)//Esta saltando hacia abajo
		{
			bool cambiarAAgachado = false;
			// With jumpStrenght at 11.5, a jump's upward speed is already below 11.8, so crouching
			// in the air takes effect at any point of a normal jump.
			if(rigidBody2D.velocity.y < 11.8f)//Aqui determino la altura a la q puede apretar agachado
			{
				cambiarAAgachado = true;
				isBending = cambiarAAgachado;
				player.GetComponent<Rigidbody2D>().gravityScale = 25f;

			}
		}
		else if(!isJumping && isTouchingFloor)
		{
			isBending = true;
			animator.SetTrigger("WalkingToBending");
		}
		
	}

	public void BendFalse()
	{
		
		if(!isJumping && isBending && isTouchingFloor)//no esta saltando y esta agachado
		{		
			isBending = false;
			animator.SetTrigger("BendingToWalking");
			rigidBody2D.gravityScale = gravityScaleInicial;
		}
		else if(isJumping && !isTouchingFloor)
		{
			isBending = false;
		}
	}

	private void OnCollisionEnter2D(Collision2D collision) 
	{
		if(collision.gameObject.tag == "Floor")
		{
			isTouchingFloor = true;
			isJumping = false;
			rigidBody2D.gravityScale = gravityScaleInicial;
			
			if(isBending)//significa que apreto la tecela de agacharse al final del salto
			{
				animator.SetTrigger("JumpingToBending");
			}
			else
			{
				animator.SetTrigger("JumpingToWalking");
			}
		}

	}

	private void OnCollisionExit2D(Collision2D collision) 
	{
		if(collision.gameObject.tag == "Floor")//cuando no esta tocando el suelo
		{
			isTouchingFloor = false;
			
			// Leaving the floor while crouched keeps the crouch and applies heavy gravity, so the
			// player drops quickly.
			if(isBending)
			{
				animator.SetTrigger("BendingToJumping");
				player.GetComponent<Rigidbody2D>().gravityScale = 25f;
			}
			else if(!isJumping)
			{
				animator.SetTrigger("WalkingToJumping");
			}
			
			// Set after the checks, so the !isJumping branch can still tell that the player left
			// the floor from walking.
			isJumping = true;
		}
	}

	public bool IsJumping()
	{
		return isJumping;
	}

	public bool IsBending(){
		return isBending;
	}

	public void StartingAfterContinue()
	{
		// After a continue, makes the next floor contact count as a landing so that jumping can
		// resume.
		isJumping = true;
		isTouchingFloor = false;
	}

}
