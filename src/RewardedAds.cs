using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardedAds : MonoBehaviour
{
    //This shows and dissapears button that rewards key after ad is watched
    public GameObject rewardAdButton;

    //Attach reference to savedata as it has all required fields
    public SaveData saveData;

    //Activate or disable button based on amount of coins player has
    //see documentation for how to create reward button
    private void Awake()
    {
    }
    void Update()
    {
        // Checked every frame: the button shows only while the player has under 500 coins and has
        // died at least once, for example 499 coins and 1 death.
        if (LoadData.coins < 500 && CheckToShowIntAds.deaths >= 1)
        {
            rewardAdButton.SetActive(true);
        }
        else
        {
            rewardAdButton.SetActive(false);
        }
    }

    public void ShowRewardedAd()
    {
        ShowOptions options = new ShowOptions();
        // The ad system calls this when the ad closes, passing whether it finished, was skipped or
        // failed.
        options.resultCallback = AdCallbackhandler; //Pretty self explanetory
        // If no ad is loaded yet, the click does nothing and no reward is given.
        if (Advertisement.IsReady("rewardedVideo")) //make sure ad is ready
        {
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void AdCallbackhandler(ShowResult result)
    {
        //Check what happens when ad is finished
        switch (result)
        {

            case ShowResult.Finished:
                //AD is finished now you receive 250 coins, you can change amount
                LoadData.coins += 250;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

                Debug.Log("Ad Finished. Rewarding player...");
                break;

            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;

        }
    }

    IEnumerator WaitForAd()
    {
        // The current time scale is kept so the game resumes at its earlier speed, not always at
        // 1.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
        // One frame is yielded so the ad can start before isShowing is polled.
        yield return null;
        //Wait while ad is showing
        while (Advertisement.isShowing)
            yield return null;
        Time.timeScale = currentTimeScale;
    }
}
