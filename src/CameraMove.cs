/*
 * Follows the player horizontally in LateUpdate. It eases toward a point espacio units ahead, at a
 * rate set by the player's DinoMove velocity, and moves a repeating floor texture forward each
 * time the camera passes another floor width. ModificarCameraMoviendose pauses the following, and
 * ModificarMoveFloor resyncs the floor to the camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 
public class CameraMove : MonoBehaviour 
{
	Transform personaje, floortexture;
	float sizeFloor; //variable del size del suelo para q la cámara se mueva con el suelo
	float moveFloor; //variable de cuánto se movió la cámara
	float espacio = 5.2f;
	float velocityPlayer;
	bool cameraMoviendose = true;
	

	void Start()
	{
		personaje = GameObject.FindWithTag("Player").GetComponent<Transform>();

		if(GameObject.FindWithTag("Floor Texture")!= null)
		{
			floortexture = GameObject.FindWithTag("Floor Texture").GetComponent<Transform>();
			// The sprite width is doubled, so the floor is recentred only after two widths of
			// travel: with a width of 10, that happens at x 20, 40, 60.
			sizeFloor = floortexture.GetComponentInChildren<SpriteRenderer>().size.x * 2;
			moveFloor = 0;
		}
		
		if(SceneManager.GetActiveScene().name == "Main")
		{
			espacio = 18f;
		}
	}

	void LateUpdate () 
	{
		if(cameraMoviendose)
		{
			velocityPlayer = personaje.gameObject.GetComponent<DinoMove>().GetVelocity();
			transform.position = Vector3.Lerp (transform.position, new Vector3 (personaje.position.x + espacio, 0, -10), velocityPlayer * Time.smoothDeltaTime);

			if(floortexture != null)
			{
				if (transform.position.x >= (sizeFloor + moveFloor))
				{
					moveFloor += sizeFloor;
					floortexture.position = new Vector3(transform.position.x, floortexture.position.y, floortexture.position.z);
				}
			}
		}
	}

	public void ModificarCameraMoviendose(bool moviendose)
	{
		cameraMoviendose = moviendose;
	}

	public void ModificarMoveFloor()
	{
		moveFloor = transform.position.x;
		floortexture.position = new Vector3(transform.position.x, floortexture.position.y, floortexture.position.z);
	}
}
