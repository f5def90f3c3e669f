// Stand-in for the Heyzap SDK (not the ad service): an ad is there once fetched, and Show uses it up.
// Nothing loads rewarded video.
using UnityEngine;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        static bool fetched;

        public static void Fetch() => fetched = true;
        public static bool IsAvailable() => fetched;
        public static void Show()
        {
            Debug.Log("Heyzap showed an interstitial ad");
            fetched = false;
        }
        internal static void Clear() => fetched = false;
    }

    public static class HZVideoAd
    {
        static bool fetched;

        public static void Fetch() => fetched = true;
        public static bool IsAvailable() => fetched;
        public static void Show()
        {
            Debug.Log("Heyzap showed a video ad");
            fetched = false;
        }
        internal static void Clear() => fetched = false;
    }

    public static class HZIncentivizedAd
    {
        public static bool IsAvailable() => false;
    }
}
