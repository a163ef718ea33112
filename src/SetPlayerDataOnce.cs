using UnityEngine;
using System.IO;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class SetPlayerDataOnce : MonoBehaviour
{
    float setNumberLevels;

    public GameObject gameManagerObject;
    public SaveData saveData;
    public LoadData loadData;

    public SaveLevelData saveLevelData;
    public LoadLevelData loadLevelData;

    public ulong lastPlayDateLong;

    public int numberOfOutfits;

    /// <summary>
    /// Defaults are written only when PlayerData.dat is missing, so an existing save is not
    /// overwritten here.
    /// </summary>
    void OnEnable()
    {
       CheckIfPlayersFirstTime();

        SignInToGooglePlay();
    }

    void Start()  //google play signning
    {
        if (!Social.localUser.authenticated) //sign simply
        {
            // Start runs after OnEnable has activated Play Games, so Social authenticates through
            // it; the result is ignored.
            Social.localUser.Authenticate((bool success) => { });
        }
    }

    void SignInToGooglePlay()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
        .Build();

        PlayGamesPlatform.InitializeInstance(config);
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();
    }

    void CheckIfPlayersFirstTime()
    {
        if (File.Exists(Application.persistentDataPath + "/PlayerData.dat"))
        {
        }
        else
        {
            SetThePlayersData();
        }
    }

    void SetThePlayersData()
    {
        LoadData.coins = 500;  //load local data

        LoadData.highScore = 0;

        LoadData.keys = 5;  //player gets 5 keys at the start of the game

        LoadData.swords = 5; //player gets 5 swords at the start of the game
               
        LoadData.scoreMultiplies = 5; //player gets 5 score doubling at the start

        LoadData.increasePlatforms = 5;

        LoadData.reduceSpeed = 5;

        for (int i = 0; i < numberOfOutfits; i++)  //set as false
            LoadData.broughtOutfitList.Add(false);
        // Outfit 0 starts owned; needs numberOfOutfits of at least 1, or this index throws.
        LoadData.broughtOutfitList[0] = true;  //first as true

        // Ticks of local time in 100-ns units, kept as a decimal string.
        lastPlayDateLong = (ulong)System.DateTime.Now.Ticks;  //keeps track of age of the dailyLockRewards

        LoadData.lastPlayDate = lastPlayDateLong.ToString();  //set stores date in string

        saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);  //save it locally

    }
}
