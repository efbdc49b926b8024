/*
 * Skip-level dialog. At Start it localizes its three labels and caches the ShowVideoRewarded on
 * the same object. Yes offers a rewarded video, and No closes the dialog by destroying its own
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkipLevelController : MonoBehaviour
{
    public Text thisText;
    public Text textYes;
    public Text textNo;

    ShowVideoRewarded showVideoRewarded;
    // Start is called before the first frame update
    void Start()
    {
        thisText.text = LanguageManager.GetString(LanguageManager.skiplevel);
        textYes.text = LanguageManager.GetString(LanguageManager.yes);
        textNo.text = LanguageManager.GetString(LanguageManager.no);
        showVideoRewarded = gameObject.GetComponent<ShowVideoRewarded>();
    }

    /// <summary>
    /// Escape first cancels a video that is still loading; only when none is loading does it close
    /// the dialog as No does.
    /// </summary>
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
        // This does not close the dialog itself.
        showVideoRewarded.ShowAd(2);
    }

    public void OnClickNo()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        Destroy(gameObject);
    }
}
