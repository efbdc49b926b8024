/*
 * Spawns copies of the bird prefab from a coroutine started on enable, placing each at this
 * object's position with a random vertical offset. A "Bird" prefab spawns only in the "Main"
 * scene, while a "Cloud" prefab spawns in any scene. Movers read velocityBird through
 * getVelocityBird.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class BirdSpawner : MonoBehaviour 
{
	public GameObject bird = null;	
	public float velocityBird = 0;
	public float timeSpawning = 7f;		

	void OnEnable()
	{
		StartCoroutine(coroutineSpawnBird());
	}

	IEnumerator coroutineSpawnBird()
	{
		while(true)
		{
			SpawnBird();
			// One object is spawned before the first wait, so something appears as soon as the
			// component is enabled.
			yield return new WaitForSeconds(timeSpawning);
		}
	}

	void SpawnBird()
	{
		if(SceneManager.GetActiveScene().name.Equals("Main") && bird.tag == "Bird"){
			float suelo = Random.Range(-3f, 1f);
			GameObject b = (GameObject)Instantiate(bird, new Vector3(transform.position.x, transform.position.y + suelo, transform.position.z), transform.rotation);
			b.GetComponent<Animator>().enabled = true;
		}
		else if (bird.tag == "Cloud")//la nuve se spawnea arriba porq no tiene el mismo comportamiento que los pajaros
		{
			float yPos= Random.Range(-1.32f, 4f);
			Instantiate(bird, new Vector3(transform.position.x, transform.position.y + yPos, transform.position.z), transform.rotation);
		}
	}

	public float getVelocityBird(){
		return velocityBird;
	}
}
