/*
 * Checks the menu side of the game: the first-run save, loading player and level data when a scene
 * starts, the menu and shop counters, the back button, settings sounds and the daily-challenge
 * timer. Each test starts from the fresh state that GameTest builds, drives the game with text
 * commands through Run, and reads the static LoadData fields, scene objects and the saved
 * PlayerData.dat. The base constructor has already run Game.Start, so a first save exists before
 * any test body runs. Tests that need another scene issue a "load" command first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstRunSavesTheDefaults()
    {
        PlayerData saved = Saved();
        // The first-run defaults are 500 coins, a zero high score and five of each item. All seven
        // values are compared as one float array.
        Assert.Equal(new float[] { 500, 0, 5, 5, 5, 5, 5 }, new[] { saved.storedCoins, saved.storedHighScore, saved.storedKeys,
            saved.storedSwords, saved.storedScoreMultiplies, saved.storedIncreasePlatforms, saved.storedReducedSpeed });
        // Of the ten outfits, only outfit 0 starts out owned.
        Assert.Equal(new[] { true, false, false, false, false, false, false, false, false, false }, saved.storedBroughtOutfits);
        // The last play date is stored as DateTime ticks in a string, and it must lie within a
        // minute of now.
        Assert.True(DateTime.Now.Ticks - long.Parse(saved.storedLastPlayDate) < TimeSpan.TicksPerMinute);
    }

    [Fact]
    public void StartLoadsSavedPlayerAndLevelDataAndZeroesTheScore()
    {
        // The save is written with outfit 3 and the daily-challenge flag set, and a level file is
        // written with two owned outfits. Coins and score are then changed in memory, so only a
        // reload can bring back 1234 and only the scene start can zero the score.
        LoadData.coins = 1234;
        LoadData.highScore = 17;
        On<SaveData>("GameManager").SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies,
            LoadData.increasePlatforms, LoadData.reduceSpeed, 3, LoadData.broughtOutfitList, LoadData.lastPlayDate, true);
        File.WriteAllText(Path.Combine(folder, "TheLevelData.dat"), "{\"storedBroughtOutfitList\":[true,true]}");
        LoadData.coins = 0;
        LoadData.score = 9;

        Run("load GameScene");

        Assert.Equal(1234, LoadData.coins);
        Assert.Equal(3, LoadData.outfitNumber);
        Assert.True(LoadData.dailyChallengeButton);
        Assert.Equal(new[] { true, true }, LoadLevelData.BroughtOutfitList);
        Assert.Equal(0, LoadData.score);
        // "show" prints the score text, which must read zero as well.
        Assert.Contains("Score: 0", Run("show"));
    }

    [Fact]
    public void AnUnreadablePlayerFileLeavesTheValues()
    {
        // The file is not valid JSON, so the load has to fail and leave 321 in memory. Dispose
        // also requires that no "exception:" line was written.
        File.WriteAllText(Path.Combine(folder, "PlayerData.dat"), "not json");
        LoadData.coins = 321;
        On<LoadData>("GameManager").LoadPlayerData();
        Assert.Equal(321, LoadData.coins);
    }

    [Fact]
    public void MainMenuAndShopCountersShowTheValues()
    {
        LoadData.coins = 42;
        LoadData.keys = 3;
        LoadData.highScore = 9;
        LoadData.swords = 7;
        LoadData.reduceSpeed = 2;
        // One wait step runs after the panels open, before "show" prints the counters.
        string shown = Run("open ShopPanel", "open ItemPanel", "wait", "show");

        // The three main-menu lines appear in this order, joined by newlines.
        Assert.Contains("HighScore: 9\nCoins: 42\nKeys: 3", shown);
        Assert.Contains("ShopCoins: 42", shown);
        Assert.Contains("ShopSwords: 7", shown);
        Assert.Contains("ShopReduceSpeed: 2", shown);
    }

    [Fact]
    public void BackClosesSubPanelsThenShopThenTogglesQuitPanel()
    {
        // With two sub-panels open, one back closes both with a single close sound. The next back
        // closes the shop, and only then does back reach the quit panel.
        Run("open ShopPanel", "open ItemPanel", "open AboutPanel");

        Assert.Contains("sound: close", Run("back"));
        Assert.False(Any("ItemPanel").activeSelf || Any("AboutPanel").activeSelf);
        Assert.True(Any("ShopPanel").activeSelf);
        Assert.Contains("sound: close", Run("back"));
        Assert.False(Any("ShopPanel").activeSelf);
        BackTogglesTheQuitPanelSilentlyAndQuitGameQuits();
    }

    [Fact]
    public void SkinsBackTogglesTheQuitPanelAndQuits()
    {
        Run("load Skins");
        BackTogglesTheQuitPanelSilentlyAndQuitGameQuits();
    }

    void BackTogglesTheQuitPanelSilentlyAndQuitGameQuits()
    {
        // Toggling the quit panel plays no sound, so the command writes nothing.
        Assert.Equal("", Run("back"));
        Assert.True(Any("QuitPanel").activeSelf);
        Run("back");
        Assert.False(Any("QuitPanel").activeSelf);
        Run("click Canvas QuitGame");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SettingsOpenAndCloseWithSoundsAndMuteSilencesThem()
    {
        Assert.Contains("sound: open", Run("click SettingsButton OpenSettingsGUI"));
        Assert.True(Any("SettingsPanel").activeSelf);
        // Muting while settings are open silences the close sound. Unmuting brings it back.
        Run("click MuteButton WillMuteEverything");
        Assert.Equal("", Run("click SettingsButton CloseSettingsGUI"));
        Assert.False(Any("SettingsPanel").activeSelf);
        Run("click SettingsButton OpenSettingsGUI", "click MuteButton UnMuteEverything");
        Assert.Contains("sound: close", Run("click SettingsButton CloseSettingsGUI"));
    }

    [Fact]
    public void TheItemListOpensScrolledToTheTop()
    {
        // The scrollbar starts at 0. Opening the item panel and one wait step move it to 1, the
        // top of the list.
        Assert.Equal(0, On<UnityEngine.UI.Scrollbar>("ItemScrollbar").value);
        Run("open ShopPanel", "open ItemPanel", "wait");
        Assert.Equal(1, On<UnityEngine.UI.Scrollbar>("ItemScrollbar").value);
    }

    [Fact]
    public void SignedInWithABannerAndANewHighScoreReachesTheLeaderboard()
    {
        // Game.Start has already signed in and asked for a banner. A drop with score 4 saves 4 as
        // the high score, and the main menu's leaderboard button then reports it.
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("banner: YOUR_BANNER_AD_UNIT_ID", Output);
        Run("load GameScene");
        LoadData.score = 4;
        DropOverNothing();
        Assert.Equal(4, Saved().storedHighScore);
        Run("load MainMenu");
        Assert.Contains("leaderboard: YOUR_LEADERBOARD_ID 4", Run("click GameManager LoadLeaderBoard"));
    }

    static string TicksAgo(int seconds)
    {
        // Gives the tick count for that many seconds before now, as a string like lastPlayDate.
        return (DateTime.Now.Ticks - seconds * TimeSpan.TicksPerSecond).ToString();
    }

    [Fact]
    public void DailyChallengeUnlocksAfterTheWaitAndTheMenuShowsIt()
    {
        Run("load GameScene");
        // Play is dated 1000 seconds ago. After 490 steps the challenge is still locked, but after
        // 510 it is unlocked, so the check runs somewhere between those two counts.
        LoadData.lastPlayDate = TicksAgo(1000);
        Run("wait 490");
        Assert.False(LoadData.dailyChallengeButton);
        Run("wait 20");
        Assert.True(LoadData.dailyChallengeButton);
        Assert.True(Saved().storedDailyChallengeButton);
        // Unlocking also resets lastPlayDate to the current time.
        Assert.True(DateTime.Now.Ticks - long.Parse(LoadData.lastPlayDate) < TimeSpan.TicksPerMinute);
        Run("load MainMenu", "wait");
        Assert.True(Any("DailyChallengeButton").activeSelf);
    }

    [Fact]
    public void DailyChallengeStaysLockedBeforeTheWait()
    {
        Run("load GameScene");
        // At 800 seconds the 520 steps still leave the challenge locked, because the gap is
        // measured on the real clock.
        LoadData.lastPlayDate = TicksAgo(800);
        Run("wait 520");
        Assert.False(LoadData.dailyChallengeButton);
    }

    [Fact]
    public void TimerPanelCountsDownThenSaysReady()
    {
        LoadData.lastPlayDate = TicksAgo(300);
        Run("wait");
        // With play 300 seconds ago the timer shows ten minutes left, so the full wait is 900
        // seconds. At 1000 seconds the timer stops at zero and the text reads DC READY.
        Assert.Equal("0:10:00", TextOf("DCTimer"));
        Assert.Equal("", TextOf("DCText"));
        LoadData.lastPlayDate = TicksAgo(1000);
        Run("wait");
        Assert.Equal("0:00:00", TextOf("DCTimer"));
        Assert.Equal("DC READY", TextOf("DCText"));
    }

    [Fact]
    public void LevelDataIsSavedAndLoadedBack()
    {
        LoadLevelData.BroughtOutfitList = new List<bool> { true, false, true };
        // Saves and loads through the GameManager buttons, emptying the list in between so that
        // only the load can restore it.
        Run("click GameManager SaveTheLevelData");
        LoadLevelData.BroughtOutfitList = new List<bool>();
        Run("click GameManager LoadTheLevelData");
        Assert.Equal(new[] { true, false, true }, LoadLevelData.BroughtOutfitList);
    }

    [Fact]
    public void LevelDataKeepsTheListOnAMissingOrUnreadableFile()
    {
        List<bool> list = new List<bool> { true };
        LoadLevelData.BroughtOutfitList = list;
        // The folder is fresh, so TheLevelData.dat is missing at first and holds broken JSON
        // later. In both cases Assert.Same shows that the same list object is kept rather than
        // replaced.
        Run("click GameManager LoadTheLevelData");
        Assert.Same(list, LoadLevelData.BroughtOutfitList);
        File.WriteAllText(Path.Combine(folder, "TheLevelData.dat"), "{broken");
        Run("click GameManager LoadTheLevelData");
        Assert.Same(list, LoadLevelData.BroughtOutfitList);
    }
}
