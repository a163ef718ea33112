/*
 * Decides when the daily challenge becomes available again. It waits until the player has been in
 * the game for timeInGame seconds, then compares the current time with the tick count stored in
 * LoadData.lastPlayDate. Once more than timeToWaitForReward seconds have passed, it sets and saves
 * the button flag and stamps a new play date.
 */
using UnityEngine;

public class DailyChallenge : MonoBehaviour
{
    public GameControllerMaster gameControllerMaster;

    public SaveData saveData;

    public float dailyChallengeScore;

    public ulong lastPlayDateLong;
    public ulong currentTime;
    /// <summary>
    /// Elapsed time in 100-nanosecond DateTime ticks. It is converted to seconds by dividing by
    /// 10,000,000.
    /// </summary>
    public ulong diff;
    public ulong secondsDiff;

    public float timeToWaitForReward;
    public float timeInGame;
    public float timer;
    public float timerCheckRate;
    /// <summary>
    /// Value of timerCheckRate at which the next check runs. It only moves forward when the wait is
    /// far from over, so after that checks run every frame.
    /// </summary>
    public float nextCheck;
    public float checkRate;

    public bool startTimer = true;

    // Use this for initialization
    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (startTimer)
        {
            timer += Time.deltaTime;
        }

        timerCheckRate += Time.deltaTime;
        // With nextCheck at 0, the first check comes on the first frame.
        if (timerCheckRate > nextCheck)
        {
            CheckPlayerIsPlayingGameBeforeGivingReward();
        }

    }

    void Start()
    {
        SetInitialReferences();
    }

    void SetInitialReferences()
    {

    }


    void CheckPlayerIsPlayingGameBeforeGivingReward()
    {
        if (timer > timeInGame)
        {
            // Stops the play timer, so the gate on timeInGame is passed only once while it stays
            // stopped.
            startTimer = false;
            CheckTimerForDailyChallenge();
        }
    }

    void SetLastPlayDate()
    {
        lastPlayDateLong = (ulong)System.DateTime.Now.Ticks;
        LoadData.lastPlayDate = lastPlayDateLong.ToString();
        print(lastPlayDateLong);
        saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys,
        LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
        LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList,
        LoadData.lastPlayDate, LoadData.dailyChallengeButton);

    }

    void CheckTimerForDailyChallenge()
    {
        currentTime = (ulong)System.DateTime.Now.Ticks;
        // LoadData.lastPlayDate holds ticks as a decimal string, as written by SetLastPlayDate.
        diff = currentTime - System.Convert.ToUInt64(LoadData.lastPlayDate);
        secondsDiff = diff / 10000000;

        if (secondsDiff > timeToWaitForReward)
        {
            TellPlayerDailyChanllengeIsReady();
        }
        // Backs off 10 seconds while less than half the wait has passed. With a wait of 900, a gap
        // of 300 seconds is below 450, so the next check is 10 seconds later.
        if (secondsDiff < timeToWaitForReward * 0.5)
        {
            nextCheck = timerCheckRate + 10; //10 seconds
        }


    }

    void TellPlayerDailyChanllengeIsReady()
    {
        timer = 0;
        LoadData.dailyChallengeButton = true;
        saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys,
        LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
        LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList,
        LoadData.lastPlayDate, LoadData.dailyChallengeButton);

        // Runs after the flag save and saves again, now with the new play date, which restarts the
        // wait from this moment.
        SetLastPlayDate();
    }


}
