/*
 * Sets up the coin shop screen. On Awake it shows the stored coin count, fills each label from
 * LanguageManager, and disables the buy buttons for packages already owned. Escape or the back
 * button plays a click sound when sound is on, then loads "Main" or "MenuMyDino" depending on the
 * static returnToMain flag. The open and close handlers show and hide the package detail panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

using UnityEngine.Purchasing;

public class BuyCoinsGameController : MonoBehaviour
{	
	public Text CoinsText;
	public Text back, shop, disableads, silverpackage, goldpackage, silverPackageTwo, premiumpackageSilver, featuresSilver, foreverSilver, buySilver, goldPackageTwo, premiumpackageGold, featuresGold, foreverGold, buyGold;
	public GameObject silverPackageMenu, goldPackageMenu;

	/// <summary>
	/// Static, so its value survives scene loads and decides in OnClickBack which scene back
	/// returns to; false leads to "MenuMyDino".
	/// </summary>
	public static bool returnToMain = false;

	void Awake()
	{
		RefreshCoins();

		back.text = LanguageManager.GetString(LanguageManager.back);
		shop.text = LanguageManager.GetString(LanguageManager.shop);
		disableads.text = LanguageManager.GetString(LanguageManager.disableads);
		silverpackage.text = LanguageManager.GetString(LanguageManager.silverpackage);
		goldpackage.text = LanguageManager.GetString(LanguageManager.goldpackage);

		silverPackageTwo.text = LanguageManager.GetString(LanguageManager.silverpackage);
		premiumpackageSilver.text = LanguageManager.GetString(LanguageManager.premiumpackage);
		featuresSilver.text = LanguageManager.GetString(LanguageManager.featuresSilverPackage);
		foreverSilver.text = LanguageManager.GetString(LanguageManager.forever);
		buySilver.text = LanguageManager.GetString(LanguageManager.buy);

		goldPackageTwo.text = LanguageManager.GetString(LanguageManager.goldpackage);
		premiumpackageGold.text = LanguageManager.GetString(LanguageManager.premiumpackage);
		featuresGold.text = LanguageManager.GetString(LanguageManager.featuresGoldPackage);
		foreverGold.text = LanguageManager.GetString(LanguageManager.forever);
		buyGold.text = LanguageManager.GetString(LanguageManager.buy);

		// These checks run after the labels are filled, so the "already have it" text overwrites
		// the buy text.
		if(VariablesManager.HasGold())
		{
			buyGold.text = LanguageManager.GetString(LanguageManager.alreadyhaveit);
			// Each buy label is a child of its Button, so the button is reached through the
			// label's parent.
			buyGold.gameObject.transform.parent.gameObject.GetComponent<Button>().interactable = false;
		}
		if(VariablesManager.HasSilver())
		{
			buySilver.text = LanguageManager.GetString(LanguageManager.alreadyhaveit);
			buySilver.gameObject.transform.parent.gameObject.GetComponent<Button>().interactable = false;
		}

		if(VariablesManager.HasNoAds())//Si ya tiene la opcion de Disable ads comprada los elimino
		{
			disableads.gameObject.transform.parent.gameObject.GetComponent<Button>().interactable = false;

			Destroy(disableads.gameObject.transform.parent.gameObject.GetComponent<AnimateButton>());
		}
	}

	public void Update () 
	{
		if (Input.GetKeyUp("escape"))
		{
			OnClickBack();
		}
	}

	public void OnClickBack()
	{
		// A stored "Sound" value of 0 means sound is on, and with no key saved the default 0 also
		// plays the click.
		if(PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        if(returnToMain)
        {
			SceneManager.LoadScene("Main");
			
		}else
		{
			SceneManager.LoadScene("MenuMyDino");
		}
	}

	public void RefreshCoins()
	{
		// Shows 0 when no "Coins" key has been saved yet.
		CoinsText.text = PlayerPrefs.GetInt("Coins", 0) + "";
	}

	public void OnClickSilverPackage()
	{
		silverPackageMenu.SetActive(true);
	}

	public void OnClickGoldPackage()
	{
		goldPackageMenu.SetActive(true);
	}

	public void OnCloseSilverPackage()
	{
		silverPackageMenu.SetActive(false);
	}

	public void OnCloseGoldPackage()
	{
		goldPackageMenu.SetActive(false);
	}
}
