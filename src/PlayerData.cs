using System.Collections.Generic;
using UnityEngine;

[System.Serializable] //serialize so the game can save and load the data
public class PlayerData
{
    //data that will be saved
    public float storedCoins;
    public float storedHighScore;
    public float storedKeys;
    public float storedSwords;
    public float storedScoreMultiplies;
    public float storedIncreasePlatforms;
    public float storedReducedSpeed;
    public int storedOutfitNumber;
    /// <summary>
    /// Indexed by outfit number; spelling of the field name must stay as is because serialized
    /// saves match on it.
    /// </summary>
    public List<bool> storedBroughtOutfits;
    public string storedLastPlayDate;
    public bool storedDailyChallengeButton;
}
