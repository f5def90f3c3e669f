// Stand-in for the Chartboost SDK (not the ad service): an interstitial is there once cached, and
// showing uses it up. Nothing loads rewarded video.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) => cached.Add(location);
        public static bool hasInterstitial(CBLocation location) => cached.Contains(location);
        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost showed an interstitial at " + location);
            cached.Remove(location);
        }
        public static bool hasRewardedVideo(CBLocation location) => false;
        internal static void Clear() => cached.Clear();
    }
}
