/*
 * Shows a video ad from the "video" placement through Unity Ads and rewards the player with coins
 * depending on how the ad ended. ShowAd starts the ad and hands it AdCallbackhandler, which then
 * adjusts the coin total in LoadData's static fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
    public SaveData saveData;

    void Awake()
    {

    }

    void Update()
    {
    }

    public void ShowAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;
        // If the placement has no ad ready, nothing is shown and the callback never runs.
        if (Advertisement.IsReady("video"))  //video is our ADD default zone. Every one is dubbed Zone.
        {
            Advertisement.Show("video", options);
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:  //user has watched ad to finish
                LoadData.coins += 100;
                // Writes the new coin total to storage along with every other stored player field,
                // in the order SavePlayerData takes them.
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                break;
            case ShowResult.Skipped: //user skipped ad
                // A skipped ad gives half the finished reward: 50 coins instead of 100.
                LoadData.coins += 50;
                break;
            case ShowResult.Failed: //ad could not be shown
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        // The current time scale is kept so it can be put back later. The coroutine yields once so
        // the ad has a frame to start, then polls isShowing each frame until the ad closes.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0.0f;
        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
    }
}
