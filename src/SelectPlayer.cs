/*
 * Spawns the chosen dinosaur prefab on Awake at a fixed start point, with its own position in the
 * Armageddon scene; the "Player" pref index picks the prefab through VariablesManager.GetDino.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectPlayer : MonoBehaviour
{

	Vector3 whereToInstantiate;
	GameObject player;
	
	// Use this for initialization
	void Awake ()
	{
		if (SceneManager.GetActiveScene ().name == "Armageddon") {
			whereToInstantiate = new Vector3 (-4.2f, 0.0f, -2.0f);
		} else {
			whereToInstantiate = new Vector3 (-4.2f, -3.97f, -9.0f);
		}
		int s = PlayerPrefs.GetInt ("Player", 0);
		player = VariablesManager.GetDino (s);
		Instantiate (player, whereToInstantiate, Quaternion.identity);
	}

}
