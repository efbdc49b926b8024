using UnityEngine;
using System.Collections;

/// <summary>
/// Reuses a fixed pool of enemies: an enemy parented to the camera is free, and one with no parent
/// is in play.
/// </summary>
public class EnemySpawner : MonoBehaviour 
{
	//El array de timeToWait me parece que es necesario solo para los cactus xq me parece q ahi si es necesario que valla a su ritmo, para los pajaros quizas se poda usar el timer
	float[] timeToWait;//El tiempo que esta quieto antes de ir a la derecha
	public GameObject cactusOne1 = null, cactusOne2 = null, cactusTwo1 = null, cactusTwo2 = null, cactusThree1 = null, cactusThree2 = null, cactusFour1 = null, cactusFour2 = null;
	public GameObject birdEnemyArriba = null, birdEnemyEnmedio = null, birdEnemyAbajo = null;

	bool cactusGrande;
	bool gameStarted;
	InfinitModeGameController gController;

	float timer;//tiempo que le doy al enemigo para llegar a la derecha

	float sizeEnemy;//tamaño del sprite del enemigo

	void Start()
	{
		gController = GameObject.FindWithTag("GameController").GetComponent<InfinitModeGameController>();
		
		cactusGrande = false;

		StartCoroutine(instanciarEnemigos());
	}

	public void SetTimeToWait(float a, float b){
		timeToWait = new float[]{a,b};
	}

	public void ActivarCactusGrande(bool activar){
		cactusGrande = activar;
	}

	IEnumerator instanciarEnemigos()//Si instancio un enemigo nuevo tengo que hacerle la serie de Awake(), Start(), OnEnable() y Update() en el IEnumerator
	{
		while(true)
		{
			AparecerEnemigo();
			// SetTimeToWait must be called before the first wait, or timeToWait is null here.
			float timeToWaitNow = Random.Range(timeToWait[0], timeToWait[1]);
			timer = 0;
			//Este while le agrega tiempo de espera al la función de aparecer el enemigo
			while(timer < timeToWaitNow){//mientras timer sea menor a timeToWaitNow se queda en el loop
				yield return null;
			}			
		}
	}

	void Update(){

		gameStarted = gController.getIfGameStarted();
		if(gameStarted)
		{
			timer += Time.deltaTime;
		}
	}

	/*
	 * Este metodo me resetea a los enemigos devolviendolos a la camara
	 */
	public void RestablecerEnemigos()
	{
		// Every enemy goes back under the camera 25 units to the left, off screen, and so becomes
		// free again.
		cactusOne1.transform.parent = Camera.main.transform;
		cactusOne1.transform.localPosition = new Vector3(-25, -3.9f, 10);
		cactusOne2.transform.parent = Camera.main.transform;
		cactusOne2.transform.localPosition = new Vector3(-25, -3.9f, 10);

		cactusTwo1.transform.parent = Camera.main.transform;
		cactusTwo1.transform.localPosition = new Vector3(-25, -3.9f, 10);
		cactusTwo2.transform.parent = Camera.main.transform;
		cactusTwo2.transform.localPosition = new Vector3(-25, -3.9f, 10);

		cactusThree1.transform.parent = Camera.main.transform;
		cactusThree1.transform.localPosition = new Vector3(-25, -3.9f, 10);
		cactusThree2.transform.parent = Camera.main.transform;
		cactusThree2.transform.localPosition = new Vector3(-25, -3.9f, 10);

		cactusFour1.transform.parent = Camera.main.transform;
		cactusFour1.transform.localPosition = new Vector3(-25, -3.9f, 10);
		cactusFour2.transform.parent = Camera.main.transform;
		cactusFour2.transform.localPosition = new Vector3(-25, -3.9f, 10);		
		

		birdEnemyAbajo.transform.parent = Camera.main.transform;
		birdEnemyAbajo.transform.localPosition = new Vector3(-25, -4.25f, 10);
		birdEnemyEnmedio.transform.parent = Camera.main.transform;
		birdEnemyEnmedio.transform.localPosition = new Vector3(-25, -3.4f, 10);
		birdEnemyArriba.transform.parent = Camera.main.transform;
		birdEnemyArriba.transform.localPosition = new Vector3(-25, -2.9f, 10);
	}

	void AparecerEnemigo()
	{
		
		// Gives a value from 1 to 5; 5 goes straight to a bird.
		int randomNum = Random.Range(1,6);

		//Cactus
		if(randomNum == 1)//cactus1
		{
			// A parent means the enemy is free; it is placed just past the right edge, 14 units
			// plus half its width, then unparented so it stays in the world.
			if(cactusOne1.transform.parent)
			{				
				sizeEnemy = cactusOne1.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusOne1.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusOne1.transform.parent = null;
			}
			else if(cactusOne2.transform.parent) 
			{
				sizeEnemy = cactusOne2.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusOne2.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusOne2.transform.parent = null;
			}
			else{
				// When both copies are in play, control falls through to the next kind.
				randomNum = 2;
			}
		}		
		if(randomNum == 2)//cactus2
		{
			if(cactusTwo1.transform.parent)
			{
				sizeEnemy = cactusTwo1.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusTwo1.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusTwo1.transform.parent = null;
			}
			else if(cactusTwo2.transform.parent) 
			{
				sizeEnemy = cactusTwo2.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusTwo2.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusTwo2.transform.parent = null;
			}
			else{
				randomNum = 3;
			}
		}
		if(randomNum == 3)//cactus3
		{
			if(cactusThree1.transform.parent)
			{
				sizeEnemy = cactusThree1.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusThree1.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusThree1.transform.parent = null;
			}
			else if(cactusThree2.transform.parent) 
			{
				sizeEnemy = cactusThree2.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

				cactusThree2.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
				cactusThree2.transform.parent = null;
			}
			else{
				randomNum = 5;
			}
		}
		else if(randomNum == 4)
		{
			if(cactusGrande)
			{
				if(cactusFour1.transform.parent)
				{
					sizeEnemy = cactusFour1.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

					cactusFour1.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
					cactusFour1.transform.parent = null;
				}
				else if(cactusFour2.transform.parent) 
				{
					sizeEnemy = cactusFour2.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

					cactusFour2.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.9f, 10);
					cactusFour2.transform.parent = null;
				}
				else{
					randomNum = 5;
				}
			}else{	
				randomNum = 5;
			}
		}
			
		//Bird
		if(randomNum == 5)
		{
			int subRandomNum = Random.Range(1,4);
			if(subRandomNum == 1)
			{
				if(birdEnemyAbajo.transform.parent)
				{
					sizeEnemy = birdEnemyAbajo.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

					birdEnemyAbajo.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -4.25f, 10);
					birdEnemyAbajo.transform.parent = null;
				}
				else{
					subRandomNum = 2;
				}
			}	
			if(subRandomNum == 2)
			{
				if(birdEnemyEnmedio.transform.parent)
				{
					sizeEnemy = birdEnemyEnmedio.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

					birdEnemyEnmedio.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -3.4f, 10);
					birdEnemyEnmedio.transform.parent = null;
				}
				else{
					subRandomNum = 3;
				}
			}
			if(subRandomNum == 3)
			{
				if(birdEnemyArriba.transform.parent)
				{
					sizeEnemy = birdEnemyArriba.GetComponentInChildren<SpriteRenderer>().bounds.size.x;

					birdEnemyArriba.transform.localPosition = new Vector3(14 + (sizeEnemy/2), -2.9f, 10);
					birdEnemyArriba.transform.parent = null;
				}
				else if(cactusOne1.transform.parent || cactusOne2.transform.parent || cactusTwo1.transform.parent || cactusTwo2.transform.parent
					|| cactusThree1.transform.parent || cactusThree2.transform.parent || (cactusGrande && (cactusFour1.transform.parent || cactusFour2.transform.parent)))
				{
					// If all three birds are busy it picks again while a cactus is free; with every
					// enemy in play nothing is placed this time.
					AparecerEnemigo();
				}
			}
		}				
	}
}
