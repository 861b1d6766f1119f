using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Slot that shows on every request, with no counter.
/// </summary>
public class AdManager1 : MonoBehaviour
{
    private InterstitialAd interstitial;
    public static AdManager1 Instance { get; set; }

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
        string unitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_1";
        this.interstitial = new InterstitialAd(unitId);

        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// Skips silently when the last request has not finished loading.
    /// </summary>
    public void show1()
    {
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
            RequestInterstitial();
        }
    }
}
