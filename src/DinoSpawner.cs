/*
 * Spawns decorative dinosaurs forever from a coroutine started in Start. Each pass picks a random
 * index from 1 to 10 that differs from the previous one and fetches that prefab from
 * VariablesManager once, caching it. It instantiates the prefab at the spawner's x and strips its
 * gameplay components. It then adds MainSceneDinoMove, shrinks the copy and waits three seconds
 * before the next spawn.
 */
using UnityEngine;
using System.Collections;

public class DinoSpawner : MonoBehaviour {

    /// <summary>
    /// Prefab cache indexed by the pick; each slot is fetched from VariablesManager only the first
    /// time its number comes up.
    /// </summary>
    private GameObject dino1, dino2, dino3, dino4, dino5, dino6, dino7, dino8, dino9, dino10;

    /// <summary>
    /// i is the current pick and j the previous one; j starts at 0, so the first pick is never
    /// rejected.
    /// </summary>
    private int i, j;
    /// <summary>
    /// Upper bound of the random pick, which the if chain below expects to be 10.
    /// </summary>
    private int numDinos = 10;
    private float timeToSpawnDinos = 3;

	void Start ()
    {
        StartCoroutine(SpawnDinos());
	}
    IEnumerator SpawnDinos()
    {
        while (true)
        {
            do
            {
                // Integer Random.Range excludes its max, so this yields 1 to numDinos inclusive;
                // the loop rerolls until the value differs from the last, so no dino appears twice
                // in a row.
                i = Random.Range(1, numDinos + 1);
            } while (i == j);
            j = i;

            GameObject clone;

            // Only x follows the spawner; height and depth are fixed for every copy.
            Vector3 positionToInstantiate = new Vector3(transform.position.x, -3.9f, -2);

            if (i == 1)
            {
                if (dino1 == null)
                {
                    dino1 = VariablesManager.GetDino(1);
                }

                clone = Instantiate(dino1, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 2)
            {
                if (dino2 == null)
                {
                    dino2 = VariablesManager.GetDino(2);
                }

                clone = Instantiate(dino2, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 3)
            {
                if (dino3 == null)
                {
                    dino3 = VariablesManager.GetDino(3);
                }

                clone = Instantiate(dino3, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 4)
            {
                if (dino4 == null)
                {
                    dino4 = VariablesManager.GetDino(4);
                }
                clone = Instantiate(dino4, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 5)
            {
                if (dino5 == null)
                {
                    dino5 = VariablesManager.GetDino(5);
                }
                clone = Instantiate(dino5, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 6)
            {
                if (dino6 == null)
                {
                    dino6 = VariablesManager.GetDino(6);
                }
                clone = Instantiate(dino6, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 7)
            {
                if (dino7 == null)
                {
                    dino7 = VariablesManager.GetDino(7);
                }
                clone = Instantiate(dino7, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 8)
            {
                if (dino8 == null)
                {
                    dino8 = VariablesManager.GetDino(8);
                }
                clone = Instantiate(dino8, positionToInstantiate, Quaternion.identity);
            }
            else if (i == 9)
            {
                if (dino9 == null)
                {
                    dino9 = VariablesManager.GetDino(9);
                }
                clone = Instantiate(dino9, positionToInstantiate, Quaternion.identity);
            }
            else
            {
                if (dino10 == null)
                {
                    dino10 = VariablesManager.GetDino(10);
                }
                clone = Instantiate(dino10, positionToInstantiate, Quaternion.identity);
            }
            // Clearing the tag keeps these copies out of lookups by the prefab's original tag.
            clone.tag = "Untagged";

            // Swaps the prefab's gameplay movement and foot logic for the menu-scene mover.
            Destroy(clone.GetComponent<DinoMove>());
            Destroy(clone.GetComponentInChildren<FeetPlayer>());
            clone.AddComponent<MainSceneDinoMove>();
            // 60% size on x and y; z stays at 1 for a sprite.
            clone.transform.localScale = new Vector3(0.6f, 0.6f, 1);

            yield return new WaitForSeconds(timeToSpawnDinos);
        }
    }
}
