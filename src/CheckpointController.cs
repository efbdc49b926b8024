/*
 * Drives a checkpoint screen: it fills localized texts and handles its buttons. They restart the
 * scene, show a rewarded ad, pay 50 coins to resume from the flag, or, when HasSilver is true,
 * resume free.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckpointController : MonoBehaviour {
	
	public Text almostGotIt;
	public Text youHaveCoins;
	private LevelsGameController gameControllerLevels;
	private ShowVideoRewarded showVideoRewarded;
	public GameObject btnCoins, btnPlayPremium, btnWatchVideo;

	void Start () {
		// Needs an object tagged GameController that holds a LevelsGameController, or this line
		// throws.
		gameControllerLevels = GameObject.FindWithTag("GameController").GetComponent<LevelsGameController>();
		showVideoRewarded = GetComponent<ShowVideoRewarded>();

		almostGotIt.text = LanguageManager.GetString(LanguageManager.almostGotIt);
		youHaveCoins.text = LanguageManager.GetString(LanguageManager.youhave) + " " + VariablesManager.ShowCoins() + " " + LanguageManager.GetString(LanguageManager.coins).ToLower();

		// For silver holders, the coin button is made non-interactive with its hover animation
		// off, and the video button is swapped for the free premium button.
		if( VariablesManager.HasSilver() == true)
		{
			btnCoins.GetComponent<Button>().interactable = false;
			btnCoins.GetComponent<AnimateButton>().enabled = false;
			btnWatchVideo.SetActive( false );
			btnPlayPremium.SetActive( true );
		}
	}
	
	public void OnClickRestart()
	{
		// Reloads the active scene by name, discarding its current state.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	public void OnClickWatchVideo()
	{
		showVideoRewarded.ShowAd( 2 );
	}

	public void OnClickBuy()
	{
		// Exactly 50 coins is enough: 50 becomes 0 before resuming.
		if( VariablesManager.ShowCoins() >= 50 )
		{
			VariablesManager.ModifyCoins( -50 );
			gameControllerLevels.StartFromFlag();
		}
		else
		{
			AndroidNativeFunctions.ShowAlert( LanguageManager.GetString(LanguageManager.notenoughcoins),
												LanguageManager.GetString(LanguageManager.ouch),
												LanguageManager.GetString(LanguageManager.ok), null, null, null);
		}
	}

	public void OnClickPlayPremium()
	{
		gameControllerLevels.StartFromFlag();
	}

	void Update () 
	{
		// Escape only cancels an ad that is still loading; otherwise it does nothing.
		if(Input.GetKeyUp(KeyCode.Escape) && showVideoRewarded.isVideoLoading() == true)
		{
			showVideoRewarded.CancelVideoWhenLoading();
		}
	}
}
