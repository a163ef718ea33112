using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// Writes the player's values to PlayerData.dat, the file SetPlayerDataOnce looks for and
/// LoadData reads back.
/// </summary>
public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Every value is written on each call and the file is replaced whole, so callers pass the
    /// current value of every field.
    /// </summary>
    public void SavePlayerData(float coins, float highScore, float keys, float swords, float scoreMultiplies,
        float increasePlatforms, float reduceSpeed, int outfitNumber, List<bool> broughtOutfitList,
        string lastPlayDate, bool dailyChallengeButton)
    {
        PlayerData data = new PlayerData();   //pulls the data to save into the file

        data.storedCoins = coins;
        data.storedHighScore = highScore;
        data.storedKeys = keys;
        data.storedSwords = swords;
        data.storedScoreMultiplies = scoreMultiplies;
        data.storedIncreasePlatforms = increasePlatforms;
        data.storedReducedSpeed = reduceSpeed;
        data.storedOutfitNumber = outfitNumber;
        // The list is serialized at once below, so later changes to it reach the file only with
        // the next save.
        data.storedBroughtOutfits = broughtOutfitList;
        data.storedLastPlayDate = lastPlayDate;
        data.storedDailyChallengeButton = dailyChallengeButton;

        File.WriteAllText(Application.persistentDataPath + "/PlayerData.dat", JsonUtility.ToJson(data));   //creates the file
    }
}
