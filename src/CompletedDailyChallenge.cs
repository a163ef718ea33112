/*
 * Watches the daily challenge score every frame and pays the reward once it equals the target.
 * Paying the reward pauses the game, shows the reward panel with the amounts, adds coins and keys
 * to the shared LoadData totals and saves them. The givePlayerReward flag limits this to a single
 * payout for each instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class CompletedDailyChallenge : MonoBehaviour
{
    public DailyChallengeScore dailyChallengeScoreScript;
    /// <summary>
    /// The check is exact float equality with the score, so a score that steps past this value
    /// without landing on it never triggers the reward.
    /// </summary>
    public float dailyChallengeScoreTarget;
    public GameObject messageToPlayerPanel;
    public Text coinsText;
    public Text keysText;
    public float rewardCoins = 1300;
    public float rewardGems = 2;
    public bool givePlayerReward = true;

    public SaveData saveData;

    public SoundMaster soundMaster;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        CheckIfPlayerHasCompletedDailyChallenge();
    }

    void CheckIfPlayerHasCompletedDailyChallenge()
    {
        // Both conditions must hold. With a target of 10, the reward fires on the frame the score
        // reads 10, and givePlayerReward then blocks later frames.
        if (dailyChallengeScoreScript.dailyChallengeScore == dailyChallengeScoreTarget && givePlayerReward)
        {
            DailyChallengeComplete();
        }
    }

    void DailyChallengeComplete()
    {
        // Cleared before saving so the stored flag hides the challenge button on the next load.
        LoadData.dailyChallengeButton = false;
        givePlayerReward = false;
        // A timeScale of zero freezes the game behind the message panel.
        Time.timeScale = 0;
        messageToPlayerPanel.SetActive(true);

        soundMaster.PlayVictorySound();

        coinsText.text = "" + rewardCoins;
        keysText.text = "" + rewardGems;

        LoadData.coins += rewardCoins;
        // The gems reward is added to the keys total, which is also what keysText shows.
        LoadData.keys += rewardGems;
        saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys,
            LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList,
            LoadData.lastPlayDate, LoadData.dailyChallengeButton);
    }
}
