/*
 * Same prompt flow as the Armageddon variant, but declining stores the time under the
 * infinite-mode key instead. Escape first cancels a loading rewarded video and only declines when
 * nothing is loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueInfiniteModeController : MonoBehaviour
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
		// A single Escape press never both cancels a loading video and closes the prompt.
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
		if (PlayerPrefs.GetInt("Sound", 0) == 0)
		{
			GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
		}
		// Binary DateTime text, decoded with long.Parse and then DateTime.FromBinary.
		PlayerPrefs.SetString("TimeInfiniteMode", System.DateTime.Now.ToBinary().ToString());
		Destroy(gameObject);
	}

}
