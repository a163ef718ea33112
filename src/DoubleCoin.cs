/*
 * Lets the player spend one stored score multiplier from the shared LoadData values. DoubleCoins
 * takes one multiplier, passes every LoadData field to SaveData and hides the double-coins button.
 */
using UnityEngine;

public class DoubleCoin : MonoBehaviour
{
    public SaveData saveData;
    public GameObject doubleCoinsButton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    

    public void DoubleCoins()
    {
        // With zero multipliers the call does nothing, so the count, the save and the button all
        // stay as they were.
        if(LoadData.scoreMultiplies >= 1)
        {
            LoadData.scoreMultiplies--;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            doubleCoinsButton.SetActive(false);
        }
        
    }
}
