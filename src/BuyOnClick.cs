/*
 * Runs a dino purchase dialog: OnClickBuy shows the confirm menu with the price and enables Yes
 * only if saved coins cover it; OnClickYes charges that price and selects the dino. Each handler
 * plays the button sound when "Sound" is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyOnClick: MonoBehaviour {
	public GameObject textCoinsToModify;

	public GameObject buyMenu;

	private int coinsActuales;
	private int coinsNecesarios;
	public GameObject stringCoinsNecesarios;
	public GameObject yesButton;

	public void OnClickBuy()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        coinsActuales = PlayerPrefs.GetInt("Coins", 0);

        buyMenu.SetActive(true);

        // The price text must hold only an integer, or int.Parse throws; OnClickYes reuses this
        // value, so Buy must run first.
        coinsNecesarios = int.Parse(stringCoinsNecesarios.GetComponent<Text>().text);

        textCoinsToModify.GetComponent<Text>().text = LanguageManager.GetString(LanguageManager.forr) + coinsNecesarios + " coins?";

        // A price of 100 with 100 coins enables Yes; with 99 coins it stays disabled.
        if (coinsNecesarios <= coinsActuales)
        {
            yesButton.GetComponent<Button>().interactable = true;
        }
        else
        {
            yesButton.GetComponent<Button>().interactable = false;
        }

    }

    public void OnClickYes()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // The dino bought is the one named by the object this script sits on.
        VariablesManager.ModifyCoins(-coinsNecesarios);
        VariablesManager.BuyDino(gameObject.name);
        VariablesManager.SetCurrentDino(gameObject.name);

        buyMenu.SetActive(false);
    }

    public void OnClickNo()
    {
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        buyMenu.SetActive(false);

    }
}
