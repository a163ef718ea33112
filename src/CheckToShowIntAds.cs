/*
 * Keeps one instance alive across scenes that watches a static death counter and triggers ads from
 * it. At three deaths it requests an interstitial. At five it shows either a Unity video ad or
 * that interstitial, depending on the score, and then resets the count.
 */
using UnityEngine;

public class CheckToShowIntAds : MonoBehaviour
{
    private static CheckToShowIntAds instance = null;
    public static int deaths=0;
    public int showDeaths;

    GameObject gameManager;

    bool stop;

    AdsAdmob adsAdmob;
    Ads ads;



    void Awake()
    {
        if (!instance)
        {
            instance = this;
        }
        else
        {
            //If  instance already exists and it's not this:
            Destroy(gameObject);
        }
        // Make the ad checker persist between scenes.
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // Requires an object tagged GameManager that carries an AdsAdmob component.
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        adsAdmob = gameManager.GetComponent<AdsAdmob>();
        ads = adsAdmob.ads;
    }

    // Update is called once per frame
    void Update()
    {
        showDeaths = deaths;
        CallAD();
    }

    void CallAD()
    {
        // stop records that the request at three deaths was made, so the branch for five deaths
        // runs only after it. For example, a score of 12 at the fifth death shows the video ad,
        // while a score of 7 shows the interstitial.
        if(deaths == 3 && !stop  )
        {
            stop = true;
            
            adsAdmob.RequestInterstitial();
        }
        else if(deaths == 5 && stop)
        {
            stop = false;
            deaths = 0;
            if(LoadData.score >= 10)
            {
                ads.ShowAd();
            }
            else
            {
                adsAdmob.ShowIntAd();
            }
        }
    }
    
}
