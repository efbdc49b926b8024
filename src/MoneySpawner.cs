/*
 * Each time the object is enabled, an endless loop starts spawning coin copies at this object's x
 * and z. Each pass waits a random time within timeToWait and then draws 1 to 7. A 2 places a coin
 * at the lower height, a 3 places one higher, and the other five values place nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoneySpawner : MonoBehaviour
{
    public GameObject money;
    private float[] timeToWait;

    private void Awake()
    {
        timeToWait = new float[2] { 1.7f, 2f };
    }

    private void OnEnable()
    {
        StartCoroutine(instanciarCoins());
    }

    /// <summary>
    /// Replaces the wait range; the running loop picks it up at its next wait.
    /// </summary>
    public void SetTimeToWaitMoney(float a, float b) {
        timeToWait = new float[2] { a, b };
    }

    IEnumerator instanciarCoins()
    {
        while(true){ 

            yield return new WaitForSeconds(Random.Range(timeToWait[0], timeToWait[1]));
            int whereToInstanciate= Random.Range(1, 8);   
            Vector3 positionCoin;
            if(whereToInstanciate == 2){
                positionCoin= new Vector3(gameObject.transform.position.x, -3.8f, gameObject.transform.position.z);
                Instantiate(money, positionCoin, gameObject.transform.rotation);
            }
            else if(whereToInstanciate == 3){
                positionCoin= new Vector3(gameObject.transform.position.x, -2.6f, gameObject.transform.position.z);
                Instantiate(money, positionCoin, gameObject.transform.rotation);
            }
        }
    }
}
