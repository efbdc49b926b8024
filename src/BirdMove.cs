using UnityEngine;

public class BirdMove : MonoBehaviour {

	float velocityBird;
	Vector3 miVector;
	BirdSpawner spawner;

	void Awake()
	{
		// The tag picks which spawner's speed this object uses: Player, Cloud, or anything else as
		// a bird.
		if(this.tag == "Player")
		{
			GetComponent<Animator>().SetBool("IsWalking", true);//En el Awake para que aparezca antes de los pies
			spawner = GameObject.FindWithTag("DinoSpawner").GetComponent<BirdSpawner>();
		}
		else if(this.tag == "Cloud")
		{
			spawner = GameObject.FindWithTag("CloudSpawner").GetComponent<BirdSpawner>();
		}
		else
		{
			spawner = GameObject.FindWithTag("BirdSpawner").GetComponent<BirdSpawner>();
		}
		
		velocityBird = spawner.getVelocityBird();
		// Speed is read once in Awake, so later changes to the spawner's velocity do not affect
		// objects already spawned.
		miVector = new Vector3(-velocityBird, 0, 0);//vector en x negativo para q se mueva hacia la izquierda
	}

	// Update is called once per frame
	void Update () 
	{
		// MovePosition moves through the physics body, so triggers and collisions still fire.
		GetComponent<Rigidbody2D>().MovePosition(transform.position + miVector * Time.deltaTime);//mueve al objeto
	}
}
