using UnityEngine;

public class EnemyToParent : MonoBehaviour
{
	//Este script quita el parent de los enemigos cuando el juagdor pasa por al lado (animacion en la pantalla)
	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Enemy" || col.tag == "Bird")
		{
			col.gameObject.transform.parent = Camera.main.transform;
			col.gameObject.GetComponent<BoxCollider2D>().enabled = true;
			col.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
			col.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = false;

			if(col.tag == "Bird")
			{
				col.gameObject.GetComponent<Animator>().enabled = false;	
			}
		}
	}
}
