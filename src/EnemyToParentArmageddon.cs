/*
 * Hides any "Floor"-tagged object entering its trigger and parents it under the main camera
 * instead of destroying it.
 */
using UnityEngine;

public class EnemyToParentArmageddon : MonoBehaviour
{ 
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Floor")//los suelos se destruyen
		{
			col.gameObject.transform.parent = Camera.main.transform;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = false;			
		}
	}
}
