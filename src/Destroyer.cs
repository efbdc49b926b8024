/*
 * Destroys every object that enters its trigger, except those tagged "Flag" or "FinishFlag".
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{	
	void OnTriggerEnter2D(Collider2D col)
	{
        if(col.gameObject.tag != "Flag" && col.gameObject.tag != "FinishFlag")
        {
            Destroy(col.gameObject);
        }
	}
}
