using UnityEngine;
using GoogleMobileAds.Api;

public class AdsAdmob : MonoBehaviour
{
    private InterstitialAd interstitial;
    private InterstitialAd reward;
    public Ads ads;

    private string bannerID = "YOUR_BANNER_AD_UNIT_ID"; //your banner ad unit ID
    private string intID = "YOUR_INTERSTITIAL_AD_UNIT_ID"; //your interstitial ad unit ID
    private string rewardID = "YOUR_REWARDED_AD_UNIT_ID"; //your rewarded video ad unit ID


    void OnEnable()
    {
    }

    void OnDisale()
    {

    }

    public void RequestBanner()
    {
        string adUnitId = bannerID;    
        // Each call creates and loads a new banner at the top of the screen.
        BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();

        bannerView.LoadAd(request);
    }
    public void RequestInterstitial()
    {
        string adUnitId = intID;
        
        // Each request destroys the held interstitial and replaces it with a fresh one that starts
        // loading.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    public void ShowIntAd()
    {
        // RequestInterstitial must run first, or interstitial is null; an ad still loading is
        // simply not shown.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
    }
}
