// Stand-ins of the ad services (Unity Ads, Google Mobile Ads, Chartboost), which are not rebuilt:
// no ad is ready or loaded unless a test's own call makes one so; showing one prints that it was
// shown and counts it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>STAND-IN ONLY: set by a test's own call; a shown ad is used up.</summary>
        public static bool adReady;
        /// <summary>STAND-IN ONLY: how many ads were shown.</summary>
        public static int shownCount;
        public static void Initialize(string gameId, bool testMode) { System.Console.WriteLine("Unity Ads: initialised"); }

        public static bool IsReady() { return adReady; }

        public static void Show()
        {
            if (!adReady) return;
            adReady = false;
            shownCount++;
            System.Console.WriteLine("Unity Ads: ad shown");
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        /// <summary>STAND-IN ONLY: set by a test's own call; while true, a load fills.</summary>
        public static bool fillLoads;
        /// <summary>STAND-IN ONLY: how many loads were asked for and how many ads were shown.</summary>
        public static int loadRequests, shownCount;
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            loadRequests++;
            loaded = fillLoads;
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            shownCount++;
            System.Console.WriteLine("AdMob: interstitial shown");
        }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        /// <summary>STAND-IN ONLY: set by a test's own call; a shown interstitial is used up.</summary>
        public static bool interstitialReady;
        /// <summary>STAND-IN ONLY: how many interstitials were asked to be cached, and shown.</summary>
        public static int cacheRequests, shownCount;

        public static bool hasInterstitial(CBLocation location) { return interstitialReady; }

        public static void cacheInterstitial(CBLocation location) { cacheRequests++; }

        public static void showInterstitial(CBLocation location)
        {
            if (!interstitialReady) return;
            interstitialReady = false;
            shownCount++;
            System.Console.WriteLine("Chartboost: interstitial shown");
        }
    }
}
