/*
 * Runs the end of a run. When the game controller raises SaveALifeOption, a panel offers a
 * continue paid in keys; a five-second timer or the OK button ends the run instead. Choosing to
 * continue spends keys from LoadData, saves them through SaveData and asks the controller to reset
 * positions. Ending the run raises the controller's GameOver event, which here disables the player
 * and shows the game-over panel, then counts the death and checks the high score. The handlers are
 * hooked to the GameControllerMaster on the same object in OnEnable, so that component must be
 * present before this one is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    private GameControllerMaster gameControllerMaster;
    private PlayerMaster playerMaster;
    public SaveData saveData;
    public Ads adManager;

    public GameObject gameOverGUI;
    public GameObject saveALifeGUI;
    public float timerForSaveALife;  // Used to decided when to turn off the SaveALife panel
    public bool startTimer;   // Starts as soon as the SaveALifePanel is turned on.
    public bool stopTimer;  // Stops the timer from running after the panel is turned off.
    public int playerDeaths;

    /// <summary>
    /// The three flags mark which continue comes next. SaveALifeCalled moves the set flag from
    /// firstDeath to secondDeath to thirdDeath, so along that path only one is set at a time, and
    /// costToContinueText shows the matching key cost.
    /// </summary>
    public bool firstDeath = true;
    public bool secondDeath;
    public bool thirdDeath;
    public Text costToContinueText;

    /// <summary>
    /// Seconds the save-a-life panel stays up before the run ends on its own. The check is a strict
    /// greater-than, so the panel closes on the first frame past 5 seconds.
    /// </summary>
    private float timeToDisplaySaveALife = 5f;

    /// <summary>
    /// The controller is fetched here rather than in Start because it is needed at once for
    /// subscribing. OnDisable removes the same three handlers, so the controller's events stop
    /// calling into this object while it is disabled.
    /// </summary>
    private void OnEnable()
    {
        SetInitialReferences();
        gameControllerMaster.SaveALifeOption += SaveAPanelGUI;
        gameControllerMaster.GameOver += DisablePlayer;
        gameControllerMaster.GameOver += GameOverGUI;
    }

    private void OnDisable()
    {
        gameControllerMaster.SaveALifeOption -= SaveAPanelGUI;
        gameControllerMaster.GameOver -= DisablePlayer;
        gameControllerMaster.GameOver -= GameOverGUI;
    }

    void Update()
    {
        // The timer only counts while the panel is up. SaveAPanelGUI sets startTimer, and paying
        // to continue clears it.
        if (startTimer)
        {
            timerForSaveALife += Time.deltaTime;
        }
        // This check runs every frame until stopTimer is set, but it does nothing until the timer
        // has counted past 5. Nothing in this class clears stopTimer, so this end-of-run path runs
        // at most once per instance.
        if (!stopTimer)
        {
            TimerTurnOffSaveALifePanel();
        }
    }

    private void Start()
    {
        // Fetched in Start rather than OnEnable, so DisablePlayer relies on Start having run
        // before the controller raises GameOver.
        playerMaster = ReferencesMaster.player.GetComponent<PlayerMaster>();
    }


    private void SetInitialReferences()
    {
        gameControllerMaster = GetComponent<GameControllerMaster>();
    }

    // Tells the PlayerMaster to disable Movement_Actions.
    private void DisablePlayer()
    {
        playerMaster.CallEventDisableMovement();
    }

    private void SaveAPanelGUI()
    {
        saveALifeGUI.SetActive(true);
        startTimer = true;

        // Each later check overwrites the text set by an earlier one, so the text follows the last
        // set flag. For example, after one paid continue secondDeath is true and the text shows
        // x2.
        if (firstDeath == true)
        {
            costToContinueText.text = "x1";
        }
        if (secondDeath == true)
        {
            costToContinueText.text = "x2";
        }
        if (thirdDeath == true)
        {
            costToContinueText.text = "x4";
        }

    }

    private void TimerTurnOffSaveALifePanel()
    {
        // Example: with deltaTime near 0.016, the timer passes 5.0 about 313 frames after the
        // panel opens, and the run ends just as if OK had been pressed.
        if (timerForSaveALife > timeToDisplaySaveALife)
        {
            saveALifeGUI.SetActive(false);
            gameControllerMaster.CallEventGameOver();
            // Setting stopTimer keeps Update from calling this again, so the game-over event, the
            // death count and the high-score check each happen once.
            stopTimer = true;
            CheckToShowIntAds.deaths += 1; // Counts how many times the player died
            CheckIfHighScore();
        }
    }

    private void ResetTimer()
    {
        timerForSaveALife = 0;
    }

    // Called by the Button OK on the SaveALifePanel.
    public void ButtonTurnOffSaveALifePanel()
    {
        // Setting stopTimer first keeps the timer path from ending the run a second time in a
        // later frame.
        stopTimer = true;
        saveALifeGUI.SetActive(false);
        gameControllerMaster.CallEventGameOver();
        CheckToShowIntAds.deaths += 1;// Counts how many times the player died
        CheckIfHighScore();
    }

    public void CheckIfHighScore()
    {
        // The comparison is strict, so a score equal to the high score is neither saved nor
        // reported.
        if (LoadData.score > LoadData.highScore)
        {
            LoadData.highScore = LoadData.score;
            // The whole LoadData state is written here, not just the high score.
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            // The score goes to the leaderboard through Unity's Social API, and the result
            // callback ignores the success flag.
            Social.ReportScore((long)LoadData.score, "YOUR_LEADERBOARD_ID", (bool success) => { });
        }
    }

    private void GameOverGUI()
    {
        gameOverGUI.SetActive(true);
    }

    public void SaveALifeCalled()
    {
        // Each tier needs its full cost in keys: 1 for the first continue, 2 for the second (keys
        // > 1) and 4 for the third (keys > 3). If the current tier lacks keys, nothing happens and
        // the panel stays up, so the timer keeps running.
        if (firstDeath == true && LoadData.keys > 0)
        {
            LoadData.keys -= 1;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            costToContinueText.text = "x1";
            saveALifeGUI.SetActive(false);
            // Resetting positions and the game-over timer sends the player back into play.
            // startTimer and the timer are cleared so that a later save-a-life prompt counts again
            // from zero.
            gameControllerMaster.CallEventResetPositions();
            gameControllerMaster.CallEventResetGameOverTimer();
            startTimer = false;
            ResetTimer();
            // Moving to the next tier raises the price of the next continue.
            firstDeath = false;
            secondDeath = true;
            return;
        }
        if (secondDeath == true && LoadData.keys > 1)
        {
            LoadData.keys -= 2;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            costToContinueText.text = "x2";
            saveALifeGUI.SetActive(false);
            gameControllerMaster.CallEventResetPositions();
            gameControllerMaster.CallEventResetGameOverTimer();
            startTimer = false;
            ResetTimer();
            secondDeath = false;
            thirdDeath = true;
            return;
        }
        // The third tier leaves thirdDeath set, so every continue after the second costs 4 keys.
        if (thirdDeath == true && LoadData.keys > 3)
        {
            LoadData.keys -= 4;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            costToContinueText.text = "x4";
            saveALifeGUI.SetActive(false);
            gameControllerMaster.CallEventResetPositions();
            gameControllerMaster.CallEventResetGameOverTimer();
            startTimer = false;
            ResetTimer();
            return;
        }
    }
}
