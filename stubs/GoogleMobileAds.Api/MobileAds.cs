// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): no ad network; a banner load and an
// interstitial show write their unit id, and an interstitial is loaded from LoadAd until it is
// shown or destroyed.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { Console.WriteLine("banner: " + adUnitId); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            Console.WriteLine("interstitial: " + adUnitId);
            loaded = false;
        }

        public void Destroy() { loaded = false; }
    }
}
