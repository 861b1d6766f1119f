/*
 * Loads an interstitial ad when the object starts and reloads after each showing, keeping a single
 * instance through scene changes. show2 uses a persisted PlayerPrefs counter so that an ad is only
 * attempted on alternate calls.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdManager2 : MonoBehaviour
{
    private InterstitialAd interstitial;
    public static AdManager2 Instance { get; set; }

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        RequestInterstitial();
    }

    public void RequestInterstitial()
    {
        string unitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_2";
        this.interstitial = new InterstitialAd(unitId);

        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// Counter walk: the first call creates Adcount as 0, the next raises it to 1, and the third
    /// finds 1, tries the ad and resets to 0. The cycle repeats and survives restarts because
    /// PlayerPrefs persists.
    /// </summary>
    public void show2()
    {
        if (PlayerPrefs.HasKey("Adcount"))
        {
            if (PlayerPrefs.GetInt("Adcount") == 1)
            {
                if(this.interstitial.IsLoaded())
                {
                    this.interstitial.Show();
                    RequestInterstitial();
                    Debug.Log("not shown 3 in editor");

                }
                PlayerPrefs.SetInt("Adcount", 0);
            }
            else
            {
                PlayerPrefs.SetInt("Adcount", PlayerPrefs.GetInt("Adcount") + 1);
            }
        }
        else
        {
            PlayerPrefs.SetInt("Adcount", 0);
        }
    }
}
