/*
 * Reveals objects as they enter this trigger, with the action chosen by the entering object's tag.
 * Enemy and Bird objects switch from box to polygon collision and show their sprite. Coin, Flag,
 * DinoEnemy, WaterDinoEnemy and Floor objects get their sprites, animators or colliders turned on.
 */
using UnityEngine;

public class ActivatePolygonColliders: MonoBehaviour {

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Enemy" || col.gameObject.tag == "Bird")
        {
            // The box collider is turned off as the polygon collider is turned on, so the two
            // shapes are not active together on Enemy and Bird objects.
            col.gameObject.GetComponent<PolygonCollider2D>().enabled = true;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = true;
            // Only birds have their Animator started here; plain enemies keep theirs as it was.
            if(col.tag == "Bird")
            {
                col.gameObject.GetComponent<Animator>().enabled = true;
            }
        }
        else if(col.gameObject.tag == "Coin")
        {
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.GetComponent<Animator>().enabled = true;
        }
        else if(col.gameObject.tag == "Flag")
        {
            col.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = true;
        }
        else if (col.gameObject.tag == "DinoEnemy")
        {
            col.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = true;
            col.gameObject.GetComponent<Animator>().enabled = true;
            // GetComponents returns every BoxCollider2D on the object, so each one is enabled, not
            // just the first.
            BoxCollider2D[] b = col.gameObject.GetComponents<BoxCollider2D>();
            for (int j = 0; j < b.Length; j++)
            {
                b[j].enabled = true;
            }
        }
        else if (col.gameObject.tag == "WaterDinoEnemy")
        {
            col.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = true;
        }
        else if (col.gameObject.tag == "Floor")
        {
            // Any exception thrown in this branch is caught and dropped, so the callback returns
            // without error.
            try{
                SpriteRenderer[] s = col.gameObject.GetComponentsInChildren<SpriteRenderer>();
                for (int i = 0; i < s.Length; i++)
                {
                    s[i].enabled = true;
                }
            }
            catch(System.Exception)
            {
                
            }
        }
    }
}
