// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), which can't be had here: only the
// members that the scripts call. An ad loads at once; showing one uses it up and writes its unit id to standard output.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        /// <summary>Set by a test only: no ad comes for the loads that follow.</summary>
        public static bool NoFill;

        private readonly string unitId;
        private bool loaded;

        public InterstitialAd(string unitId) => this.unitId = unitId;

        public void LoadAd(AdRequest request) => loaded = !NoFill;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            System.Console.WriteLine("ad shown: " + unitId);
        }
    }
}
