/*
 * Shows a localized yes/no prompt about continuing the mode. Yes asks the ShowVideoRewarded
 * component on the same object to show an ad. No, or Escape when no video is loading, saves the
 * current time and removes the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueArmageddonMenu : MonoBehaviour
{
	public Text thisText;
	public Text textYes;
	public Text textNo;
	
	private ShowVideoRewarded showVideoRewarded;

	void Start()
	{
		thisText.text = LanguageManager.GetString(LanguageManager.continueInfiniteMode);
		textYes.text = LanguageManager.GetString(LanguageManager.yes);
		textNo.text = LanguageManager.GetString(LanguageManager.no);
		
		showVideoRewarded = gameObject.GetComponent<ShowVideoRewarded>();
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (showVideoRewarded.isVideoLoading())
			{
				showVideoRewarded.CancelVideoWhenLoading();
			}
			else
			{
				OnClickNo();
			}
		}
	}

	public void OnClickYes()
	{
	    showVideoRewarded.ShowAd(1);
	}

	public void OnClickNo()
	{
		// An unset Sound key reads as 0, so the click sound plays by default.
		if (PlayerPrefs.GetInt("Sound", 0) == 0)
		{
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}
		// Saved as DateTime.ToBinary text, so reading it back needs long.Parse and then
		// DateTime.FromBinary.
		PlayerPrefs.SetString("TimeArmageddonMode", System.DateTime.Now.ToBinary().ToString());
		Destroy(gameObject);
	}

}
