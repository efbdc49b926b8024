using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class coin : MonoBehaviour 
{	
	/// <summary>
	/// Any trigger other than the player or the tower's collider destroys the coin, removing coins
	/// that overlap obstacles.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Player")
		{
			if(PlayerPrefs.GetInt("Sound", 0) == 0)
			{
				GameObject.FindWithTag("MoneySound").GetComponent<AudioSource>().Play();
			}
			VariablesManager.ModifyCoins(1);
			try{GameObject.FindWithTag("TextCoins").GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins", 0) + string.Empty;}catch{}//si no encuentar text coins es xq esta en la escena del shop

			// Not every scene has a LevelsGameController, so a failed lookup is ignored.
			try{GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>().coinsAcquired++;}catch{}
			Destroy(this.gameObject);
		} else if(col.gameObject.tag != "ActivatePolygonColliders"){//que no la destruya cuando pasa arriba de la torre
			Destroy(this.gameObject);
		}
	}

}
