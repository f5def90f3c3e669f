// Stand-in for the Unity Ads SDK (not the ad service): ready once initialized; Show prints the ad.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId) => initialized = true;
        public static bool IsReady() => initialized;
        public static void Show() => Debug.Log("Unity Ads showed a video ad");
        internal static void Clear() => initialized = false;
    }
}
