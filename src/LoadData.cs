using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// Static, so every script reads and changes the same player values across scene loads.
/// </summary>
public class LoadData : MonoBehaviour
{
    /// <summary>
    /// score is the only value here that is never written to the file; SavePlayerData takes no
    /// score.
    /// </summary>
    public static float score;
    public static float coins;
    public static float highScore;
    public static float keys;
    public static float swords;
    public static float scoreMultiplies;
    public static float increasePlatforms;
    public static float reduceSpeed;
    public static int outfitNumber;
    /// <summary>
    /// Starts empty; a successful load replaces it with the list read from the file.
    /// </summary>
    public static List<bool> broughtOutfitList = new List<bool>();
    public static string lastPlayDate;
    public static bool dailyChallengeButton;

    public void LoadPlayerData()  //loaded in pre loader before the game asset loads
    {
        // A missing file leaves the current values unchanged.
        if (File.Exists(Application.persistentDataPath + "/PlayerData.dat"))
        {
            PlayerData data = null;
            try
            {
                // Only the ArgumentException that JsonUtility throws on malformed JSON is caught;
                // an error reading the file still propagates.
                data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/PlayerData.dat"));
            }
            catch (System.ArgumentException)
            {
                //unreadable file, keep the current values
            }

            // Stays null after a failed parse, so no field changes unless the parse succeeded.
            if (data != null)
            {
                coins = data.storedCoins;
                highScore = data.storedHighScore;
                keys = data.storedKeys;
                swords = data.storedSwords;
                scoreMultiplies = data.storedScoreMultiplies;
                increasePlatforms = data.storedIncreasePlatforms;
                reduceSpeed = data.storedReducedSpeed;
                outfitNumber = data.storedOutfitNumber;
                broughtOutfitList = data.storedBroughtOutfits;
                lastPlayDate = data.storedLastPlayDate;
                dailyChallengeButton = data.storedDailyChallengeButton;
            }
        }
    }
}
