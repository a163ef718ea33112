/*
 * Plays through GameScene and DailyChallenge: crossing to a platform by holding and releasing,
 * landing and scoring, drops into the death zone, the continue panel and its key cost, game over,
 * pause, power-ups, scenery and the ad checker. Input is "down" and "up", time moves on with "wait
 * N" steps, and results are read from positions, active flags, the static LoadData and
 * CheckToShowIntAds fields and the save file. Several tests shorten timeTillDie or hide the
 * obstacles so that only the behaviour under test can end the run.
 */
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
    /// <summary>
    /// Found by tag on each use, so it gives the player of whichever scene is loaded now.
    /// </summary>
    GameObject Player { get { return GameObject.FindGameObjectWithTag("Player"); } }

    [Fact]
    public void InterstitialLoadsAtThreeDeathsAndShowsAtFive()
    {
        Run("load GameScene");
        // Five deaths alone do nothing until the checker has seen three. At three it stays silent,
        // and at five it then shows the interstitial and resets deaths to 0.
        CheckToShowIntAds.deaths = 5;
        Assert.Equal("", Run("wait"));
        CheckToShowIntAds.deaths = 3;
        Assert.Equal("", Run("wait"));
        CheckToShowIntAds.deaths = 5;
        Assert.Contains("interstitial: YOUR_INTERSTITIAL_AD_UNIT_ID", Run("wait"));
        Assert.Equal(0, CheckToShowIntAds.deaths);
    }

    [Fact]
    public void TheCheckerOutlivesAReloadAndAtTenPointsShowsTheVideo()
    {
        // Seeing three deaths before the reload still counts after it. With a score of 10 at five
        // deaths, the video ad is shown instead of the interstitial, and only one AdChecker
        // exists.
        Run("load GameScene");
        CheckToShowIntAds.deaths = 3;
        Run("wait");
        CheckToShowIntAds.deaths = 4;
        Run("load GameScene");
        LoadData.score = 10;
        CheckToShowIntAds.deaths = 5;
        string said = Run("wait");
        Assert.Contains("ad: video", said);
        Assert.DoesNotContain("interstitial", said);
        Assert.Single(Engine.Objects.FindAll(o => o.name == "AdChecker"));
    }

    [Fact]
    public void ALandingScoresAndTheRunResetsWithNewContent()
    {
        Run("load GameScene");
        Run("down", "wait 75");
        // 75 steps of holding carry the player from the start at x = -2 to about 1.04, over the
        // first platform.
        Assert.Equal(1.04, Player.transform.position.x, 2);
        Assert.Contains("sound: landed", Run("up", "wait 60"));
        Assert.Equal(1, LoadData.score);
        Assert.Contains("Score: 1", Run("show"));

        // 200 more steps finish the reset. One platform is left, placed between 0.5 and 3.5. The
        // player is back at (-2, 2), the Motor sits one unit above it as its child, and new
        // obstacles have been spawned.
        Run("wait 200");
        GameObject[] platforms = GameObject.FindGameObjectsWithTag("Platform");
        Assert.Single(platforms);
        Assert.InRange(platforms[0].transform.position.x, 0.5f, 3.5f);
        Assert.Equal(new Vector3(-2, 2, 0), Player.transform.position);
        Assert.Equal(new Vector3(-2, 3, 0), Any("Motor").transform.position);
        Assert.Same(Player.transform, Any("Motor").transform.parent);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Obstacle"));

        // After the reset, holding moves the player again, and the body stays kinematic while it
        // moves.
        Run("down", "wait 10");
        Assert.True(Player.transform.position.x > -2);
        Assert.True(Player.GetComponent<Rigidbody2D>().isKinematic);
    }

    [Fact]
    public void PoolsHandOutAFreeObjectWhereverItSits()
    {
        Run("load GameScene");
        PlatformPooler platforms = On<PlatformPooler>("PlatformPooler");
        ObstaclesPooler obstacles = On<ObstaclesPooler>("ObstaclesPooler");
        CoinPooler coins = On<CoinPooler>("CoinPooler");
        // Only the first platform and the first obstacle are left free, and every coin but Coin0
        // is active. Each pool must hand back that same free object ten times without growing, so
        // the platform pool keeps its 12.
        coins.willGrow = false;
        platforms.ListOfPlatforms.ForEach(o => o.SetActive(o != platforms.ListOfPlatforms[0]));
        obstacles.ListOfObstacles.ForEach(o => o.SetActive(o != obstacles.ListOfObstacles[0]));
        Place("Coin1", 4, 4);
        Place("Coin2", 4, 4);
        for (int i = 0; i < 10; i++)
        {
            Assert.Same(platforms.ListOfPlatforms[0], platforms.GetPooledObject());
            Assert.Same(obstacles.ListOfObstacles[0], obstacles.ReturnGameObjectFromPool());
            Assert.Same(Any("Coin0"), coins.ReturnGameObjectFromPool());
        }
        Assert.Equal(12, platforms.ListOfPlatforms.Count);

        // Every coin out and no growing: no coin spawns, and the spawner stays ready.
        Place("Coin0", 4, 4);
        On<GameControllerMaster>("GameController").CallEventSpawnCoins();
        Assert.True(On<CoinsSpawner>("GameController").readyForCoin);
        // Coin0 stays where it was placed, so no coin was taken for the spawn.
        Assert.Equal(new Vector3(4, 4, 0), Any("Coin0").transform.position);
    }

    [Fact]
    public void ControlsStayOffFromTheDropUntilTheReset()
    {
        // A press five steps after release, while the player is still dropping onto the platform,
        // is ignored. Both the player and the Motor stay at x = 1.04.
        Run("load GameScene", "down", "wait 75", "up", "wait 5", "down", "wait 10");
        Assert.Equal(1.04, Player.transform.position.x, 2);
        Assert.Equal(new Vector3(1.04f, 3, 0), Any("Motor").transform.position);
    }

    [Fact]
    public void PastTheRightEdgeThePlayerDropsWhileHeld()
    {
        // After 200 steps of holding, the player has stopped just past x = 5, and the body is no
        // longer kinematic, so it falls.
        Run("load GameScene", "down", "wait 200");
        Assert.False(Player.GetComponent<Rigidbody2D>().isKinematic);
        Assert.InRange(Player.transform.position.x, 5, 5.1f);
    }

    [Fact]
    public void ACoinIsPickedUpDoubledAndSaved()
    {
        Run("load GameScene");
        // DoubleCoins spends one of the five multipliers, saves 4 and hides its button.
        Run("click DoubleCoinsButton DoubleCoins");
        Assert.Equal(4, Saved().storedScoreMultiplies);
        Assert.False(Any("DoubleCoinsButton").activeSelf);

        Place("Coin0", 4, 4);
        Assert.Contains("sound: score-multiplier", Run("click Coin0 DoubleTheCoinsValue"));
        // The coin is placed on the player at (-2, 2) so the next step collects it.
        Place("Coin0", -2, 2);
        string said = Run("wait");
        Assert.Contains("sound: coin", said);
        // Each pickup adds 10: 500 becomes 510 and then 520, and the coin is deactivated after
        // each one.
        Assert.Equal(510, LoadData.coins);
        Assert.Equal(510, Saved().storedCoins);
        Assert.False(Any("Coin0").activeSelf);
        Place("Coin0", -2, 2);
        Run("wait");
        Assert.Equal(520, LoadData.coins);
    }

    [Fact]
    public void WithNoMultipliersDoubleCoinSpendsNothing()
    {
        Run("load GameScene");
        // With no multipliers the button stays visible. The save still holds the first-run 5, so
        // nothing was written.
        LoadData.scoreMultiplies = 0;
        Run("click DoubleCoinsButton DoubleCoins");
        Assert.True(Any("DoubleCoinsButton").activeSelf);
        Assert.Equal(5, Saved().storedScoreMultiplies);
    }

    [Fact]
    public void ScoreTextAndTheNewHighScoreForOneSecond()
    {
        Run("load GameScene");
        // A score of 4 over a high score of 3 shows NewHighScore. It is still up after 46 steps
        // and gone after 56. A later, higher score of 5 does not show it again in the same run.
        LoadData.highScore = 3;
        LoadData.score = 4;
        Assert.Contains("Score: 4", Run("wait", "show"));
        Assert.True(Any("NewHighScore").activeSelf);
        Run("wait 45");
        Assert.True(Any("NewHighScore").activeSelf);
        Run("wait 10");
        Assert.False(Any("NewHighScore").activeSelf);
        LoadData.score = 5;
        Run("wait");
        Assert.False(Any("NewHighScore").activeSelf);
    }

    [Fact]
    public void ADropWithFivePointsOrLessIsGameOver()
    {
        Run("load GameScene");
        // A score of 5 over a high score of 2 goes straight to game over without the continue
        // panel. It counts one death, saves 5 as the high score, and holding no longer makes the
        // body kinematic.
        LoadData.highScore = 2;
        LoadData.score = 5;
        DropOverNothing();
        Assert.Contains("sound: death", Output);
        Assert.True(Any("GameOverPanel").activeSelf);
        Assert.False(Any("SaveALifePanel").activeSelf);
        Assert.Equal(1, CheckToShowIntAds.deaths);
        Assert.Equal(5, Saved().storedHighScore);
        Run("down", "wait 10");
        Assert.False(Player.GetComponent<Rigidbody2D>().isKinematic);
    }

    [Fact]
    public void IdleAfterAResetTheGameOverHoldsThePlayer()
    {
        Run("load GameScene");
        // With timeTillDie cut to 8, standing still for 500 steps after a landing brings the
        // continue panel. Dismissing it leads to game over, and holding then leaves the player at
        // the start.
        On<DeathFromNotMoving>("GameController").timeTillDie = 8;
        Land();
        Run("wait 500");
        Assert.True(Any("SaveALifePanel").activeSelf);
        Run("click GameController ButtonTurnOffSaveALifePanel", "down", "wait 10");
        Assert.True(Any("GameOverPanel").activeSelf);
        Assert.Equal(new Vector3(-2, 2, 0), Player.transform.position);
    }

    [Fact]
    public void ContinuesCostOneTwoThenFourKeys()
    {
        Run("load GameScene");
        // Seven keys and a score of 6 allow continues. Each continue costs double the last: 7
        // becomes 6, then 4, then 0, and each is saved. 400 steps after each one the run has reset
        // to (-2, 2). The fourth continue would cost 8, so the click does nothing and no death is
        // counted yet.
        LoadData.keys = 7;
        LoadData.score = 6;
        float[] keysLeft = { 6, 4, 0 };
        string[] cost = { "x1", "x2", "x4" };
        for (int i = 0; i < 3; i++)
        {
            DropOverNothing();
            Assert.True(Any("SaveALifePanel").activeSelf);
            Assert.Equal(cost[i], TextOf("CostToContinue"));
            Run("click GameController SaveALifeCalled");
            Assert.Equal(keysLeft[i], LoadData.keys);
            Assert.Equal(keysLeft[i], Saved().storedKeys);
            Assert.False(Any("SaveALifePanel").activeSelf);
            Run("wait 400");
            Assert.Equal(new Vector3(-2, 2, 0), Player.transform.position);
        }
        DropOverNothing();
        Run("click GameController SaveALifeCalled");
        Assert.True(Any("SaveALifePanel").activeSelf);
        Assert.Equal(0, LoadData.keys);
        Assert.Equal(0, CheckToShowIntAds.deaths);
    }

    [Fact]
    public void WithTooFewKeysTheContinuePanelTimesOutToGameOver()
    {
        Run("load GameScene");
        // With no keys the click fails. The panel is still up after 200 steps and gone by 260,
        // giving game over with one death and 6 saved as the high score.
        LoadData.keys = 0;
        LoadData.score = 6;
        DropOverNothing();
        Run("click GameController SaveALifeCalled", "wait 200");
        Assert.True(Any("SaveALifePanel").activeSelf);
        Run("wait 60");
        Assert.False(Any("SaveALifePanel").activeSelf);
        Assert.True(Any("GameOverPanel").activeSelf);
        Assert.Equal(1, CheckToShowIntAds.deaths);
        Assert.Equal(6, Saved().storedHighScore);
    }

    [Fact]
    public void TheOkButtonEndsTheRun()
    {
        Run("load GameScene");
        LoadData.score = 6;
        DropOverNothing();
        // The OK button ends the run at once, counting one death.
        Run("click GameController ButtonTurnOffSaveALifePanel", "wait 300");
        Assert.True(Any("GameOverPanel").activeSelf);
        Assert.Equal(1, CheckToShowIntAds.deaths);
    }

    [Fact]
    public void StayingTooLongOffersTheContinue()
    {
        // At the default timeTillDie, the continue panel appears between 2998 and 3000 steps of
        // standing still.
        Run("load GameScene", "wait 2998");
        Assert.False(Any("SaveALifePanel").activeSelf);
        Run("wait 2");
        Assert.True(Any("SaveALifePanel").activeSelf);
    }

    [Fact]
    public void MovingAndLandingKeepsTheContinueAway()
    {
        Run("load GameScene");
        // Obstacles are hidden each round, and the hold length comes from the platform's x at 0.04
        // units per step from -2. A platform at 1.0, for example, gives (1 + 2) / 0.04 = 75 steps.
        // Three landings 260 steps apart score 3 with timeTillDie of 8, so each landing restarts
        // the idle timer.
        On<DeathFromNotMoving>("GameController").timeTillDie = 8;
        for (int i = 0; i < 3; i++)
        {
            foreach (GameObject o in GameObject.FindGameObjectsWithTag("Obstacle"))
                o.SetActive(false);
            float x = GameObject.FindGameObjectWithTag("Platform").transform.position.x;
            Run("down", "wait " + (int)((x + 2) / 0.04f), "up", "wait 260");
        }
        Assert.Equal(3, LoadData.score);
        Assert.False(Any("SaveALifePanel").activeSelf || Any("GameOverPanel").activeSelf);
    }

    [Fact]
    public void BackRoutesShopThenSaveALifeThenIgnoresGameOver()
    {
        // In play, back closes the coins panel and then the shop without pausing. On the continue
        // panel it plays the select sound and declines into game over. On game over it neither
        // pauses nor stops time.
        Run("load GameScene", "open ShopPanel", "open CoinsPanel");
        Assert.Contains("sound: close", Run("back"));
        Assert.True(Any("ShopPanel").activeSelf);
        Assert.False(Any("CoinsPanel").activeSelf);
        Run("back");
        Assert.False(Any("ShopPanel").activeSelf);
        Assert.False(Any("PausePanel").activeSelf);

        LoadData.score = 6;
        DropOverNothing();
        Assert.Contains("sound: select", Run("back"));
        Assert.False(Any("SaveALifePanel").activeSelf);
        Assert.True(Any("GameOverPanel").activeSelf);
        Run("back");
        Assert.False(Any("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BackAndFocusPauseAndResume()
    {
        // Back toggles pause, setting timeScale to 0 and back to 1. Losing focus pauses, a second
        // loss keeps the pause instead of toggling it, and regaining focus resumes.
        Run("load GameScene", "back");
        Assert.True(Any("PausePanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Run("back");
        Assert.False(Any("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);

        Run("focus off");
        Assert.True(Any("PausePanel").activeSelf);
        Run("focus off");
        Assert.True(Any("PausePanel").activeSelf);
        Run("focus on");
        Assert.False(Any("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTheScene()
    {
        Run("load GameScene");
        Land();
        // Restart while paused reloads the scene. The score is zeroed, time runs again, the pause
        // panel is closed and the player is at the start.
        Run("click GameManager PauseGame", "click GameManager Restart");
        Assert.Equal(0, LoadData.score);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Any("PausePanel").activeSelf);
        Assert.Equal(new Vector3(-2, 2, 0), Player.transform.position);
    }

    [Fact]
    public void SwordSlicesObstaclesBelowTheLineOnly()
    {
        Run("load GameScene");
        foreach (GameObject o in GameObject.FindGameObjectsWithTag("Obstacle"))
            o.SetActive(false);
        // The obstacle at y = 0.3 is cut and replaced by SlicedObstacle2 at the same spot, while
        // the one at y = 2 stays. One sword is spent (5 to 4) and saved. With no swords left,
        // nothing is cut.
        Place("Obstacle2.0", 3, 0.3f);
        Place("Obstacle6.0", 3, 2);
        Assert.Contains("sound: sword", Run("click SwordButton CutTheObstacle"));
        Assert.False(Any("Obstacle2.0").activeSelf);
        Assert.True(Any("Obstacle6.0").activeSelf);
        Assert.Equal(new Vector3(3, 0.3f, 0), Any("SlicedObstacle2").transform.position);
        Assert.Equal(4, Saved().storedSwords);

        LoadData.swords = 0;
        Place("Obstacle2.0", 3, 0.3f);
        Run("click SwordButton CutTheObstacle");
        Assert.True(Any("Obstacle2.0").activeSelf);
    }

    [Fact]
    public void IncreaseSizeWidensPlatformsUntilTheLandingResetsThem()
    {
        Run("load GameScene");
        // The platform widens to scale 1.5 and one of five uses is spent. With none left, a second
        // click changes nothing. A landing followed by the reset brings the scale back to 1.
        Assert.Contains("sound: increase-platform", Run("click IncreasePlatformButton IncreasePlatform"));
        GameObject platform = GameObject.FindGameObjectWithTag("Platform");
        Assert.Equal(1.5f, platform.transform.localScale.x);
        Assert.Equal(4, Saved().storedIncreasePlatforms);
        LoadData.increasePlatforms = 0;
        Run("click IncreasePlatformButton IncreasePlatform");
        Assert.Equal(1.5f, platform.transform.localScale.x);

        Run("down", "wait 90", "up", "wait 40");
        Assert.Equal(1, LoadData.score);
        Run("wait 110");
        Assert.Equal(1, platform.transform.localScale.x);
    }

    [Fact]
    public void SceneryFollowsScrollsAndMatches()
    {
        Run("load GameScene", "wait 50");
        // The background's x repeats every 4 units of Time.time, the hills move at half of
        // Time.time and the clouds stay at y = 4. The camera stays between x = 4 and the player's
        // x + 2. The mountains sprite shares the background's name suffix, and both mountain
        // layers use one sprite.
        Assert.Equal(Mathf.Repeat(Time.time, 4), Any("Background").transform.position.x, 3);
        Run("down", "wait 150");
        Assert.InRange(Any("Camera").transform.position.x, 4, Player.transform.position.x + 2);
        Assert.InRange(Any("Background").transform.position.x, 0, 4);
        Assert.Equal(Time.time * 0.5f, Any("Hills").transform.position.x, 3);
        Assert.Equal(4, Any("Clouds").transform.position.y);
        Assert.Equal(On<SpriteRenderer>("Background").sprite.name.Replace("background", ""),
            On<SpriteRenderer>("Mountains").sprite.name.Replace("mountains", ""));
        Assert.Same(On<SpriteRenderer>("Mountains").sprite, On<SpriteRenderer>("Mountains2").sprite);
    }

    [Fact]
    public void DailyChallengeCountsLandingsAndPaysOnce()
    {
        // Landings count toward 10, and after the reset the controls work again.
        Run("load DailyChallenge");
        Land();
        Assert.Contains("DailyChallengeScore: 1 / 10", Run("show"));
        Run("wait 200", "down", "wait 10");
        Assert.True(Player.transform.position.x > -2);

        // At 10 with the unlock flag set, the reward is paid: 500 + 1300 = 1800 coins and keys 5 +
        // 2 = 7. The flag is cleared and saved, the message panel opens and time stops. Later
        // steps and back neither pay again nor pause.
        LoadData.dailyChallengeButton = true;
        Player.GetComponent<DailyChallengeScore>().dailyChallengeScore = 10;
        Assert.Contains("sound: victory", Run("wait"));
        Assert.Equal(1800, LoadData.coins);
        Assert.Equal(7, LoadData.keys);
        Assert.False(Saved().storedDailyChallengeButton);
        Assert.Equal(1800, Saved().storedCoins);
        Assert.True(Any("MessageToPlayerPanel").activeSelf);
        Assert.Equal("1300", TextOf("RewardCoins"));
        Assert.Equal(0, Time.timeScale);
        Run("wait 5", "back");
        Assert.Equal(1800, LoadData.coins);
        Assert.False(Any("PausePanel").activeSelf);
    }
}
