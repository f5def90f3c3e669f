// Stand-in for the Google Mobile Ads (AdMob) SDK (not the ad service): a banner prints what it loads.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Debug.Log("AdMob loaded a banner for " + adUnitId + " at the " + position);
        public void Destroy() => Debug.Log("AdMob removed the banner for " + adUnitId);
    }

    public class InterstitialAd { }
}
