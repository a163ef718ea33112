/*
 * Register maps four scene names to builder methods, and each call of a builder creates that
 * scene's objects anew. GameScene and DailyChallenge share Level, whose flag swaps the mover and
 * the scoring component and adds the reward and the message panel. Builders make objects through
 * Obj, Panel and Label and copy sources through Prefab, and they connect every component by
 * setting its public fields in a Set call. Objects that several components share, such as the
 * GameManager's SaveData, the SoundMaster or the ObstacleStart transform, are made once and passed
 * to each user.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's four scenes, built in code from the game's scripts with the Inspector values that
/// make the game play. Sprites and clips are blank placeholders with names.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["GameScene"] = () => Level(false);
        Engine.Scenes["DailyChallenge"] = () => Level(true);
        Engine.Scenes["Skins"] = Skins;
    }

    /// <summary>
    /// Runs the action on the component and returns that same component, so a component can be
    /// added, configured and kept in one expression, as Label does with its Text.
    /// </summary>
    static T Set<T>(this T component, Action<T> set)
    {
        set(component);
        return component;
    }

    /// <summary>
    /// The object gets its tag and a position at z 0 before it is parented; its active state is set
    /// last, so an object made with active false starts hidden inside its parent.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Panels start inactive; game scripts or the open command show them.
    /// </summary>
    static GameObject Panel(string name, GameObject parent) { return Obj(name, parent: parent, active: false); }

    static Text Label(string name, GameObject parent, string text = "", bool active = true)
    {
        return Obj(name, parent: parent, active: active).AddComponent<Text>().Set(t => t.text = text);
    }

    static Sprite Sprite(string name) { return new Sprite { name = name }; }

    /// <summary>
    /// Names carry the index: Sprites("outfit", 10) gives outfit0 through outfit9.
    /// </summary>
    static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = Sprite(name + i);
        return sprites;
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    /// <summary>
    /// The AudioSource is added to the same host and passed to the SoundMaster, and each of its
    /// eleven clip fields gets a named clip.
    /// </summary>
    static SoundMaster Sounds(GameObject host)
    {
        AudioSource source = host.AddComponent<AudioSource>();
        return host.AddComponent<SoundMaster>().Set(s =>
        {
            s.audioSource = source;
            s.landedOnPlatformSound = Clip("landed"); s.closeSound = Clip("close"); s.openSound = Clip("open");
            s.selectSound = Clip("select"); s.victorySound = Clip("victory"); s.deathSound = Clip("death");
            s.increasePlatformSound = Clip("increase-platform"); s.scoreMsSound = Clip("score-multiplier");
            s.purchaseSound = Clip("purchase"); s.notEnoughCoinsSound = Clip("not-enough-coins"); s.swordSound = Clip("sword");
        });
    }

    // A copy source for the poolers: made here, kept out of the scene.
    static GameObject Prefab(string name, string tag, float width, float height, bool edge = false)
    {
        // A width of 0 adds no collider, as for Hills, Clouds, BlankObstacle and the sliced
        // obstacles; edge picks an EdgeCollider2D, used for the platforms, over a plain
        // Collider2D.
        GameObject o = Engine.Prefab(Obj(name, tag: tag));
        if (width > 0)
            (edge ? o.AddComponent<EdgeCollider2D>() : o.AddComponent<Collider2D>()).size = new Vector2(width, height);
        o.AddComponent<SpriteRenderer>().sprite = Sprite(name);
        return o;
    }

    // The shop panel with its item panel and their counters.
    static GameObject Shop(GameObject canvas, out GameObject itemPanel)
    {
        // Both panels start hidden, with ItemPanel inside ShopPanel. The coin and key labels sit
        // on the shop and the four item counters on the item panel, all held by one DisplayUIText
        // on the canvas. The out parameter hands the item panel to the caller for its scrollbar
        // and back button.
        GameObject shop = Panel("ShopPanel", canvas);
        GameObject items = itemPanel = Panel("ItemPanel", shop);
        canvas.AddComponent<DisplayUIText>().Set(d =>
        {
            d.coinText = Label("ShopCoins", shop); d.keyText = Label("ShopKeys", shop); d.swordText = Label("ShopSwords", items);
            d.increasePlatformText = Label("ShopIncreasePlatforms", items); d.doubleScoreText = Label("ShopDoubleScore", items); d.reduceSpeedText = Label("ShopReduceSpeed", items);
        });
        return shop;
    }

    static void MainMenu()
    {
        // The labels and panels of every scene hang under an object named Canvas, the root that
        // Show looks for when it lists the screen.
        GameObject canvas = Obj("Canvas");
        DisplayUITextMainMenu menuTexts = canvas.AddComponent<DisplayUITextMainMenu>().Set(d => { d.highScore = Label("HighScore", canvas); d.coins = Label("Coins", canvas); d.keys = Label("Keys", canvas); });
        GameObject quitPanel = Panel("QuitPanel", canvas);
        GameObject shop = Shop(canvas, out GameObject itemPanel);
        GameObject notEnoughCoins = Panel("NotEnoughCoinsPanel", canvas);
        Text notEnoughCoinsText = Label("NotEnoughCoinsText", notEnoughCoins);
        GameObject scrollbar = Obj("ItemScrollbar", parent: itemPanel);
        // The Scrollbar and the SetSliderValue that holds it share one object inside the item
        // panel.
        scrollbar.AddComponent<SetSliderValue>().vScrollBar = scrollbar.AddComponent<Scrollbar>();
        GameObject settingsPanel = Panel("SettingsPanel", canvas);
        Obj("MuteButton", parent: settingsPanel).AddComponent<MuteEverything>();
        // Both buttons start hidden; RewardedAds and LoadDailyChallenge receive them below.
        GameObject rewardAdButton = Obj("RewardAdButton", parent: canvas, active: false);
        GameObject dcButton = Obj("DailyChallengeButton", parent: canvas, active: false);
        canvas.AddComponent<LoadDailyChallenge>().dailyChallengeButton = dcButton;
        GameObject dcTimer = Panel("DCTimerPanel", canvas);
        canvas.AddComponent<TimerDCPanel>().Set(t => { t.timerForDailyChallenge = dcTimer; t.timerText = Label("DCTimer", dcTimer); t.DCText = Label("DCText", dcTimer); });

        // The save, load, ad, sign-in and purchase components all sit on this one object tagged
        // GameManager, and those given a SaveData get this same one.
        GameObject manager = Obj("GameManager", tag: "GameManager");
        SaveData saveData = manager.AddComponent<SaveData>();
        LoadData loadData = manager.AddComponent<LoadData>();
        SaveLevelData saveLevelData = manager.AddComponent<SaveLevelData>();
        LoadLevelData loadLevelData = manager.AddComponent<LoadLevelData>();
        // Ten outfits, matching the ten costs and ten outfit sprites of the Skins scene.
        manager.AddComponent<SetPlayerDataOnce>().Set(s => { s.gameManagerObject = manager; s.saveData = saveData; s.loadData = loadData; s.saveLevelData = saveLevelData; s.loadLevelData = loadLevelData; s.numberOfOutfits = 10; });
        manager.AddComponent<PreLoader>().Set(p => { p.loadData = loadData; p.loadLevelData = loadLevelData; });
        Ads ads = manager.AddComponent<Ads>().Set(a => a.saveData = saveData);
        AdsAdmob admob = manager.AddComponent<AdsAdmob>().Set(a => a.ads = ads);
        manager.AddComponent<SignInGooogle>().adsAdmob = admob;
        manager.AddComponent<Purchaser>().saveData = saveData;
        manager.AddComponent<RewardedAds>().Set(r => { r.rewardAdButton = rewardAdButton; r.saveData = saveData; });
        SoundMaster sounds = Sounds(manager);

        // CharacterPanel, CoinsPanel and AboutPanel are made here, hidden, and are referenced only
        // by this component.
        canvas.AddComponent<BackButtonFramework>().Set(b =>
        {
            b.quitPanel = quitPanel; b.gameShopPanel = shop; b.itemPanel = itemPanel; b.characterPanel = Panel("CharacterPanel", shop);
            b.coinsPanel = Panel("CoinsPanel", shop); b.aboutPanel = Panel("AboutPanel", canvas); b.soundMaster = sounds;
        });
        Obj("SettingsButton", parent: canvas).AddComponent<SettingsButton>().Set(s => { s.soundMaster = sounds; s.settingsUIPanel = settingsPanel; });
        GameObject shopManager = Obj("ShopManager");
        // Sword tiers: 100, 250, 400 and 2000 coins buy 1, 3, 5 and 20 swords, so one sword costs
        // 100, about 83, 80 and again 100.
        shopManager.AddComponent<SwordUpgrades>().Set(s =>
        {
            s.soundMaster = sounds; s.saveData = saveData; s.notEnoughCoinsPanel = notEnoughCoins; s.notEnoughCoinsText = notEnoughCoinsText;
            s.costSwords1 = 100; s.costSwords3 = 250; s.costSwords5 = 400; s.costSwordsBundle = 2000;
            s.swords1 = 1; s.swords3 = 3; s.swords5 = 5; s.swordsBundle = 20;
        });
        // Reduce-speed tiers: 100, 250, 400 and 700 coins buy 1, 3, 5 and 10, falling to 70 a
        // unit. Both shops share one not-enough-coins panel and one text.
        shopManager.AddComponent<ReduceSpeedPurchases>().Set(r =>
        {
            r.soundMaster = sounds; r.saveData = saveData; r.notEnoughCoinsPanel = notEnoughCoins; r.notEnoughCoinsText = notEnoughCoinsText;
            r.costRS1 = 100; r.costRS3 = 250; r.costRS5 = 400; r.costRS10 = 700;
            r.rS1 = 1; r.rS3 = 3; r.rS5 = 5; r.rS10 = 10;
        });
    }

    // GameScene, and with the daily challenge's mover, score and reward the DailyChallenge scene.
    static void Level(bool dailyChallenge)
    {
        // The tags given here match those of the player and controller objects made below.
        Obj("ReferencesMaster").AddComponent<ReferencesMaster>().Set(r => { r.playerTag = "Player"; r.gameControllerTag = "GameController"; });
        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<ScoreText>().scoreText = Label("Score", canvas);
        GameObject saveALifePanel = Panel("SaveALifePanel", canvas);
        Text costToContinue = Label("CostToContinue", saveALifePanel);
        GameObject gameOverPanel = Panel("GameOverPanel", canvas);
        GameObject pausePanel = Panel("PausePanel", canvas);
        GameObject shop = Shop(canvas, out GameObject itemPanel);
        // The label carries its text from the start but is hidden; HighScoreChecker gets its
        // object.
        GameObject newHighScore = Label("NewHighScore", canvas, "NEW HIGH SCORE", false).gameObject;
        GameObject doubleCoinsButton = Obj("DoubleCoinsButton", parent: canvas);
        // Only the daily challenge has a message panel; in GameScene this stays null and
        // BackButtonLevels receives null.
        GameObject messagePanel = dailyChallenge ? Panel("MessageToPlayerPanel", canvas) : null;

        GameObject manager = Obj("GameManager", tag: "GameManager");
        GameManagerMaster gameManagerMaster = manager.AddComponent<GameManagerMaster>();
        SaveData saveData = manager.AddComponent<SaveData>();
        LoadData loadData = manager.AddComponent<LoadData>();
        LoadLevelData loadLevelData = manager.AddComponent<LoadLevelData>();
        manager.AddComponent<PreLoader>().Set(p => { p.loadData = loadData; p.loadLevelData = loadLevelData; });
        Ads ads = manager.AddComponent<Ads>().Set(a => a.saveData = saveData);
        manager.AddComponent<AdsAdmob>().ads = ads;
        manager.AddComponent<Pause_Restart>().Set(p => { p.gameManagerMaster = gameManagerMaster; p.PauseGameGUI = pausePanel; });
        SoundMaster sounds = Sounds(manager);
        Obj("AdChecker").AddComponent<CheckToShowIntAds>();

        // The player starts kinematic at (-2, 2) with a 0.5 by 1 collider; a drop turns
        // isKinematic off.
        GameObject player = Obj("Player", -2, 2, tag: "Player");
        player.AddComponent<Rigidbody2D>().isKinematic = true;
        player.AddComponent<Collider2D>().size = new Vector2(0.5f, 1);
        player.AddComponent<AudioSource>();
        PlayerMaster playerMaster = player.AddComponent<PlayerMaster>();
        // The motor sits one unit above the player, at (-2, 3), as its child, so it moves with the
        // player until a drop unparents it.
        GameObject motor = Obj("Motor", -2, 3, player);
        (dailyChallenge ? player.AddComponent<Movement_ActionDc>() : player.AddComponent<Movement_Action>()).Set(m => { m.motor = motor; m.speed = 2; });
        // Kept for CompletedDailyChallenge; in GameScene it stays null and AddToScore with
        // scoreValue 1 is used instead.
        DailyChallengeScore dailyChallengeScore = null;
        if (dailyChallenge)
            dailyChallengeScore = player.AddComponent<DailyChallengeScore>().Set(d => { d.soundMaster = sounds; d.dailyChallengeScoreText = Label("DailyChallengeScore", canvas); });
        else
            player.AddComponent<AddToScore>().Set(a => { a.soundMaster = sounds; a.scoreValue = 1; });
        // This is the only OnPointerDownScript in the scene, the one that the down and up commands
        // reach.
        Obj("TouchControl", parent: canvas).AddComponent<OnPointerDownScript>().Set(t => { t.playerMaster = playerMaster; t.player = player; });

        GameObject camera = Obj("Camera", 0, 0);
        // The camera follows the player with smoothing 5; the background and the mountains are its
        // children, with the second mountain row 20 units to the right.
        camera.AddComponent<CameraFollow>().Set(c => { c.target = player.transform; c.smoothing = 5; });
        GameObject background = Obj("Background", 0, 0, camera);
        background.AddComponent<BGScroller>().Set(b => { b.tileSize = 4; b.scrollSpeed = 1; });
        background.AddComponent<BackgrondSelector>().Set(b =>
        {
            // arrayLength matches the three background sprites.
            b.background = background.AddComponent<SpriteRenderer>(); b.backgroundSprites = Sprites("background", 3); b.arrayLength = 3;
            b.mountainSpriteRenderer = Obj("Mountains", 0, -2, camera).AddComponent<SpriteRenderer>();
            b.mountain2SpriteRenderer = Obj("Mountains2", 20, -2, camera).AddComponent<SpriteRenderer>(); b.mountainSprites = Sprites("mountains", 3);
        });
        Obj("Parallax").AddComponent<ParallaxScrolling>().Set(p =>
        {
            p.ParallaxScrollingList.Add(new ParallaxScrolling.ParallaxList(Prefab("Hills", "Untagged", 0, 0), 0.5f, 20, new Vector2(0, -1)));
            p.ParallaxScrollingList.Add(new ParallaxScrolling.ParallaxList(Prefab("Clouds", "Untagged", 0, 0), 0.2f, 20, new Vector2(0, 4)));
        });

        // Six platform kinds, each a Platform-tagged copy source with a 2-unit edge collider and a
        // count of 2; each also gets Reset_Trigger with 2.5 and ResetSizeOfPlatform with 1.
        PlatformPooler platformPooler = Obj("PlatformPooler").AddComponent<PlatformPooler>().Set(p =>
        {
            GameObject[] kinds = new GameObject[6];
            string[] names = { "PlatformWood1", "PlatformWood2", "PlatformWood3", "PlatformWood4", "PlatformRock1", "PlatformRock2" };
            for (int i = 0; i < kinds.Length; i++)
            {
                kinds[i] = Prefab(names[i], "Platform", 2, 0, true);
                kinds[i].AddComponent<Reset_Trigger>().timeToComplete = 2.5f;
                kinds[i].AddComponent<ResetSizeOfPlatform>().resetXValue = 1;
            }
            p.platformWood1 = kinds[0]; p.platformWood2 = kinds[1]; p.platformWood3 = kinds[2];
            p.platformWood4 = kinds[3]; p.platformRock1 = kinds[4]; p.platformRock2 = kinds[5];
            p.numberPlatformWood1 = p.numberPlatformWood2 = p.numberPlatformWood3 = p.numberPlatformWood4 = p.numberPlatformRock1 = p.numberPlatformRock2 = 2;
            p.startPlatform = Obj("StartPlatform", 1, -1).transform;
        });
        // One transform at (4, 0.3) is the obstacle pooler's start, the spawner's position and the
        // sword's obstacle position.
        Transform obstacleStart = Obj("ObstacleStart", 4, 0.3f).transform;
        ObstaclesPooler obstaclesPooler = Obj("ObstaclesPooler").AddComponent<ObstaclesPooler>().Set(o =>
        {
            o.obstacle1 = Prefab("Obstacle1", "Obstacle", 0.6f, 0.6f); o.obstacle2 = Prefab("Obstacle2", "Obstacle", 0.6f, 0.6f);
            o.obstacle3 = Prefab("Obstacle3", "Obstacle", 0.6f, 0.6f); o.obstacleLong = Prefab("ObstacleLong", "Obstacle", 1.5f, 0.6f);
            // Field obstacle5 gets the ObstacleLong2 copy source, just as slicedObstacle5 gets
            // SlicedObstacleLong2 below.
            o.blankObstacle = Prefab("BlankObstacle", "Obstacle", 0, 0); o.obstacle5 = Prefab("ObstacleLong2", "Obstacle", 1.5f, 0.6f);
            o.obstacle6 = Prefab("Obstacle6", "Obstacle", 0.6f, 0.6f);
            // Counts: two of Obstacle1 and one of each other kind; willGrow is set.
            o.amountToPool1 = 2; o.amountToPool2 = o.amountToPool3 = o.amountToPoolLong = o.amountToPoolBlank = o.amountToPool5 = o.amountToPool6 = 1;
            o.obstacleStartPosition = obstacleStart; o.willGrow = true;
        });
        // The array is handed to the pooler while still empty and is filled after the controller
        // is built; the pooler holds this same array, so it sees the coins.
        GameObject[] coins = new GameObject[3];
        CoinPooler coinPooler = Obj("CoinPooler").AddComponent<CoinPooler>().Set(c => { c.coins = coins; c.willGrow = true; });

        GameObject controller = Obj("GameController", tag: "GameController");
        GameControllerMaster master = controller.AddComponent<GameControllerMaster>();
        // GameOver shares the GameManager's SaveData and Ads and gets the game-over and
        // save-a-life panels.
        GameOver gameOver = controller.AddComponent<GameOver>().Set(g => { g.saveData = saveData; g.adManager = ads; g.gameOverGUI = gameOverPanel; g.saveALifeGUI = saveALifePanel; g.costToContinueText = costToContinue; });
        controller.AddComponent<CoinsSpawner>().Set(c => { c.coinPooler = coinPooler; c.randomRangeWithinBounds = new Vector3(0, -0.6f, 0); });
        // The player's moves reset this component's count through GameControllerMaster.
        controller.AddComponent<DeathFromNotMoving>().timeTillDie = 60;
        controller.AddComponent<SpawnObstacles>().Set(s => { s.obstaclesPooler = obstaclesPooler; s.obstaclesSpawnPosition = obstacleStart; s.rangeSpawnValues = new Vector3(0, 0.3f, 0); s.xMin = 2.5f; s.xMax = 4.2f; });
        // New platforms use minX 0.5 to maxX 3.5 at y -1, the height of the start platform.
        controller.AddComponent<SpawnPlatform>().Set(s => { s.platformPooler = platformPooler; s.gameControllerMaster = master; s.minX = 0.5f; s.maxX = 3.5f; s.y = -1; });
        controller.AddComponent<ResetPositions>().Set(r =>
        {
            r.gameControllerMaster = master; r.motor = motor; r.dividingLine = new Vector3(0, 1, 0);
            // The motor and player start points repeat the initial layout, (-2, 3) and (-2, 2);
            // the platform start is at (-6, -1).
            r.startPositionMotor = Obj("MotorStart", -2, 3).transform; r.startPositionPlayer = Obj("PlayerStart", -2, 2).transform; r.startPositionPlatform = Obj("PlatformStart", -6, -1).transform;
            r.maxDistanceDelta = 0.25f; r.maxDistanceDeltaMotor = 0.25f; r.platformSpeed = 0.25f;
        });
        controller.AddComponent<ResetControls>().Set(r => { r.gameControllerMaster = master; r.motor = motor; });
        // DailyChallenge is added in both scenes, not only in the daily challenge one.
        controller.AddComponent<DailyChallenge>().Set(d => { d.gameControllerMaster = master; d.saveData = saveData; d.timeToWaitForReward = 900; d.timeInGame = 10; });

        for (int i = 0; i < coins.Length; i++)
        {
            // Coins start inactive and tagged Collectable, with 0.5 by 0.5 trigger colliders and a
            // value of 5 each.
            coins[i] = Obj("Coin" + i, tag: "Collectable", active: false);
            coins[i].AddComponent<Collider2D>().Set(c => { c.size = new Vector2(0.5f, 0.5f); c.isTrigger = true; });
            coins[i].AddComponent<Item_Coin>().Set(c => { c.saveData = saveData; c.coinValue = 5; c.doubleCoinsButton = doubleCoinsButton; c.player = player; c.coinSound = Clip("coin"); c.soundMaster = sounds; });
        }
        // A wide trigger far below the level; its Death component reports to the controller, the
        // sounds and GameOver.
        GameObject deathZone = Obj("DeathZone", 0, -503);
        deathZone.AddComponent<Collider2D>().Set(c => { c.size = new Vector2(400, 1000); c.isTrigger = true; });
        deathZone.AddComponent<Death>().Set(d => { d.gameControllerMaster = master; d.soundMaster = sounds; d.gameOver = gameOver; });

        Obj("SwordButton", parent: canvas).AddComponent<Sword>().Set(s =>
        {
            s.soundMaster = sounds; s.saveData = saveData; s.obstaclePosition = obstacleStart; s.dividingLine = new Vector3(0, 1, 0);
            // Sliced copies carry the SlicedObstacle tag and have no collider, since their width
            // is 0.
            s.slicedObstacle1 = Prefab("SlicedObstacle1", "SlicedObstacle", 0, 0); s.slicedObstacle2 = Prefab("SlicedObstacle2", "SlicedObstacle", 0, 0);
            s.slicedObstacle3 = Prefab("SlicedObstacle3", "SlicedObstacle", 0, 0); s.slicedObstacleLong = Prefab("SlicedObstacleLong", "SlicedObstacle", 0, 0);
            s.slicedObstacle5 = Prefab("SlicedObstacleLong2", "SlicedObstacle", 0, 0); s.slicedObstacle6 = Prefab("SlicedObstacle6", "SlicedObstacle", 0, 0);
        });
        // dividingLine here is (5, 0, 0), unlike the (0, 1, 0) used by the sword and
        // ResetPositions.
        Obj("IncreasePlatformButton", parent: canvas).AddComponent<IncreaseSizeOfPlatform>().Set(i => { i.soundMaster = sounds; i.saveData = saveData; i.dividingLine = new Vector3(5, 0, 0); });
        doubleCoinsButton.AddComponent<DoubleCoin>().Set(d => { d.saveData = saveData; d.doubleCoinsButton = doubleCoinsButton; });
        Obj("HighScoreChecker").AddComponent<HighScoreChecker>().Set(h => { h.saveData = saveData; h.highScoreText = newHighScore; });
        // Only the daily challenge gets the reward, given the score component and a target of 10;
        // its labels sit in the message panel.
        if (dailyChallenge)
            Obj("DailyChallengeReward").AddComponent<CompletedDailyChallenge>().Set(c =>
            {
                c.dailyChallengeScoreScript = dailyChallengeScore; c.dailyChallengeScoreTarget = 10; c.messageToPlayerPanel = messagePanel;
                c.coinsText = Label("RewardCoins", messagePanel); c.keysText = Label("RewardKeys", messagePanel); c.saveData = saveData; c.soundMaster = sounds;
            });

        // Added last, after every panel it needs exists; it makes its own CharacterPanel,
        // CoinsPanel and NotEnoughCoinsPanel.
        manager.AddComponent<BackButtonLevels>().Set(b =>
        {
            b.soundMaster = sounds; b.gameControllerMaster = master; b.gameShopPanel = shop; b.itemPanel = itemPanel;
            b.characterPanel = Panel("CharacterPanel", shop); b.coinsPanel = Panel("CoinsPanel", shop); b.notEnoughCoinsPanel = Panel("NotEnoughCoinsPanel", canvas);
            b.saveALifePanel = saveALifePanel; b.gameOverPanel = gameOverPanel; b.messageToPlayerPanel = messagePanel; b.pausePanel = pausePanel;
        });
    }

    static void Skins()
    {
        // The Skins GameManager holds only SaveData and SoundMaster.
        GameObject manager = Obj("GameManager", tag: "GameManager");
        SaveData saveData = manager.AddComponent<SaveData>();
        SoundMaster sounds = Sounds(manager);
        GameObject canvas = Obj("Canvas");
        GameObject quitPanel = Panel("QuitPanel", canvas);
        canvas.AddComponent<QuitMainMenu>().quitGameGUIPanel = quitPanel;
        GameObject notEnoughCoins = Panel("NotEnoughCoinsPanel", canvas);
        // Ten costs, the first of them 0. Each makes a visible cost label, such as "250", and a
        // hidden SELECT label at the same index.
        float[] cost = { 0, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 5000 };
        GameObject[] costTexts = new GameObject[cost.Length], selectTexts = new GameObject[cost.Length];
        for (int i = 0; i < cost.Length; i++)
        {
            costTexts[i] = Label("Cost" + i, canvas, "" + cost[i]).gameObject;
            selectTexts[i] = Label("Select" + i, canvas, "SELECT", false).gameObject;
        }
        Obj("Skins").AddComponent<PlayerSkins>().Set(p =>
        {
            p.soundMaster = sounds; p.saveData = saveData; p.spriteRenderer = Obj("Preview").AddComponent<SpriteRenderer>();
            // One outfit sprite is made per cost, so the arrays stay the same length.
            p.outfits = Sprites("outfit", cost.Length); p.costTextArray = costTexts; p.selectTextArray = selectTexts; p.cost = cost;
            p.notEnoughCoinsPanel = notEnoughCoins; p.notEnoughCoinsText = Label("NotEnoughCoinsText", notEnoughCoins);
        });
    }
}
