/*
 * Drives a five-star rating popup whose texts are localized on Start. Picking one or two stars
 * shows the feedback button, and three or more shows the rate button. Rate opens the store page
 * and feedback opens an email; both then close the popup. Closing plays the button sound if sound
 * is on and destroys the popup's parent object. A static reference keeps a second popup from
 * staying open alongside the first.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateController : MonoBehaviour
{

	public Image star1;
	public Image star2;
	public Image star3;
	public Image star4;
	public Image star5;
	public Sprite starOn;
	public Sprite starOff;
	public Text rate;
	public Text sendfeedback;
	private GameObject btnRate;
	private GameObject btnFeedback;
	/// <summary>
	/// Shared by all instances; cleared in OnClickCloseButton so a later popup can register again.
	/// </summary>
	private static GameObject instance;

	// Use this for initialization
	public void Start ()
	{

		// A second popup destroys its own parent and leaves the first in place.
		if (instance == null) {
			instance = gameObject;
		} else {
			Destroy (gameObject.transform.parent.gameObject);
		}

		rate.text = LanguageManager.GetString (LanguageManager.rate);
		sendfeedback.text = LanguageManager.GetString (LanguageManager.sendfeedback);

		// The rate button sits two levels above its text and the feedback button one level above,
		// so these depend on the prefab's hierarchy.
		btnRate = rate.gameObject.transform.parent.gameObject.transform.parent.gameObject;
		btnFeedback = sendfeedback.gameObject.transform.parent.gameObject;

	}

	public void OnClickStar1 ()
	{
		CambiarStar (1);
	}

	public void OnClickStar2 ()
	{
		CambiarStar (2);
	}

	public void OnClickStar3 ()
	{
		CambiarStar (3);
	}

	public void OnClickStar4 ()
	{
		CambiarStar (4);
	}

	public void OnClickStar5 ()
	{
		CambiarStar (5);
	}

	private void CambiarStar (int index)
	{
		// A "Sound" pref of 0 means sound on, the same convention as the "Music" pref.
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			GameObject.FindWithTag ("ButtonSound").GetComponent<AudioSource> ().Play ();
		}
		// star1 is not changed here. Index 5, or any value not matched above, falls to the last
		// branch and lights all stars.
		if (index == 1) {
			btnRate.SetActive (false);
			btnFeedback.SetActive (true);
			star2.sprite = starOff;
			star3.sprite = starOff;
			star4.sprite = starOff;
			star5.sprite = starOff;
		} else if (index == 2) {
			btnRate.SetActive (false);
			btnFeedback.SetActive (true);
			star2.sprite = starOn;
			star3.sprite = starOff;
			star4.sprite = starOff;
			star5.sprite = starOff;
		} else if (index == 3) {
			btnRate.SetActive (true);
			btnFeedback.SetActive (false);
			star2.sprite = starOn;
			star3.sprite = starOn;
			star4.sprite = starOff;
			star5.sprite = starOff;
		} else if (index == 4) {
			btnRate.SetActive (true);
			btnFeedback.SetActive (false);
			star2.sprite = starOn;
			star3.sprite = starOn;
			star4.sprite = starOn;
			star5.sprite = starOff;
		} else {
			btnRate.SetActive (true);
			btnFeedback.SetActive (false);
			star2.sprite = starOn;
			star3.sprite = starOn;
			star4.sprite = starOn;
			star5.sprite = starOn;
		}
	}

	/// <summary>
	/// Closing through OnClickCloseButton plays the button sound and clears the static slot so the
	/// popup can open again.
	/// </summary>
	public void OnClickRate ()
	{
		AndroidNativeFunctions.OpenGooglePlay ("com.AlraVan.TheJumpingDino");
		OnClickCloseButton ();
	}

	public void OnClickSendFeedback ()
	{
		AndroidNativeFunctions.SendEmail (LanguageManager.GetString (LanguageManager.textEmail), LanguageManager.GetString (LanguageManager.subjectEmail), LanguageManager.GetString (LanguageManager.email));
		OnClickCloseButton ();
	}

	public void OnClickCloseButton ()
	{
		if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
			GameObject.FindWithTag ("ButtonSound").GetComponent<AudioSource> ().Play ();
		}
		instance = null;
		Destroy (gameObject.transform.parent.gameObject);
	}

}
