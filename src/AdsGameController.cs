/*
 * Counts game events in the PlayerPrefs key "ShowAd" and shows a Google Mobile Ads interstitial
 * once the count reaches seven, starting the load two events earlier. Awake keeps the first
 * instance alive across scenes, destroys later copies, and preloads if the saved count is already
 * near the threshold. Both overloads of AumentarParaMostrarIntersticial share static state with
 * CargarIntersticial: the counter, the current ad and the isLoading flag, which blocks a second
 * load request while one is pending. When VariablesManager.HasNoAds returns true, nothing is
 * counted, loaded or shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsGameController : MonoBehaviour {
    private static AdsGameController thisAdsGameController;
    /// <summary>
    /// Event counter, reread from "ShowAd" at each call and written back, so the count survives
    /// restarts.
    /// </summary>
    private static int i;
    private static string adUnitId;
    private static InterstitialAd interstitial;
    private static AdRequest request;

    /// <summary>
    /// Events needed before an ad is shown; loading begins at this value minus two.
    /// </summary>
    private static float tiempoIntersticial = 7;
    private static bool isLoading = false;
    public static bool isShowing = false;


    // Use this for initialization
    void Awake () {
        if (thisAdsGameController == null)
        {
            thisAdsGameController = this;

            i = PlayerPrefs.GetInt("ShowAd", 0);
            if (i >= tiempoIntersticial - 2)
            {
                CargarIntersticial();
                isLoading = true;
            }

        }
        else
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }


    //Cargar Intersticial
    private static void CargarIntersticial()
    {
        if (!VariablesManager.HasNoAds())
        {
            adUnitId = "ca-app-pub-0000000000000000/0000000000";
            // The previous ad is destroyed before it is replaced, so only one InterstitialAd is
            // held at a time.
            if (interstitial != null)
            {
                interstitial.Destroy();
            }
            interstitial = new InterstitialAd(adUnitId);
            // A failed load clears isLoading, so a later event requests the ad again.
            interstitial.OnAdFailedToLoad += (sender, args) => isLoading = false;
            request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
            isLoading = true;
        }

    }

    //Esta función aumenta la variable i en 1 y se comprueba si se muesta un anuncio
    public static void AumentarParaMostrarIntersticial()
    {
        if (!VariablesManager.HasNoAds())
        {
            isShowing = false;
            i = PlayerPrefs.GetInt("ShowAd", 0);
            i = i + 1;

            PlayerPrefs.SetInt("ShowAd", i);

            // With a threshold of 7, a count going from 4 to 5 starts a load, leaving two more
            // events for it to finish before the ad is due at 7.
            if (!isLoading && i >= tiempoIntersticial - 2)
            {
                CargarIntersticial();
            }

            // If the ad is not loaded yet at 7, the count keeps rising and the ad shows on the
            // first later call that finds it loaded.
            if (i >= tiempoIntersticial && interstitial.IsLoaded())
            {
                interstitial.Show();
                i = 0;

                PlayerPrefs.SetInt("ShowAd", i);

                isLoading = false;
                // isShowing stays true only until either overload runs again.
                isShowing = true;
            }
        }
    }


    //Esta función aumenta la variable i en numeroAaumentar y se comprueba si se muesta un anuncio
    public static void AumentarParaMostrarIntersticial(int numeroAaumentar)
    {
        if (!VariablesManager.HasNoAds())
        {
            isShowing = false;
            i = PlayerPrefs.GetInt("ShowAd", 0);
            // A large step can pass both thresholds in one call, so the show check runs right
            // after a load has just been requested.
            i += numeroAaumentar;

            PlayerPrefs.SetInt("ShowAd", i);

            if (!isLoading && i >= tiempoIntersticial - 2)
            {
                CargarIntersticial();
            }

            if (i >= tiempoIntersticial && interstitial.IsLoaded())
            {
                interstitial.Show();
                i = 0;
                PlayerPrefs.SetInt("ShowAd", i);

                isLoading = false;
                isShowing = true;
            }
        }
    }
}
