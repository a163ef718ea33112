/*
 * Shop handlers that trade coins for speed-reduction charges at four price tiers set in the
 * Inspector. Each Buy method checks LoadData.coins against its tier's cost. On success it deducts
 * the cost, adds the tier's amount to LoadData.reduceSpeed, saves every LoadData value through
 * saveData.SavePlayerData, then plays the purchase sound. On failure it writes the shortfall into
 * notEnoughCoinsText, shows notEnoughCoinsPanel and plays a different sound. The four methods
 * differ only in which cost and amount fields they read, and the largest tier also grants a key.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReduceSpeedPurchases : MonoBehaviour
{
    public SoundMaster soundMaster;
    public SaveData saveData;
    public Text notEnoughCoinsText;
    public GameObject notEnoughCoinsPanel;
    /// <summary>
    /// Each cost is paired with the amount of the same suffix inside its Buy method.
    /// </summary>
    public float costRS1, costRS3, costRS5, costRS10;
    public float rS1, rS3, rS5, rS10;

    public void BuyRS1()
    {
        // The check is inclusive, so a balance exactly equal to the cost buys the item and leaves
        // 0 coins.
        if (LoadData.coins >= costRS1)
        {
            LoadData.coins -= costRS1;
            LoadData.reduceSpeed += rS1;
            // Saving comes after both LoadData changes, so the stored totals match the in-memory
            // ones.
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // The shortfall is cost minus balance: with costRS1 at 500 and 320 coins, the text
            // reads "You need 180 more coins."
            notEnoughCoinsText.text = "You need " + (costRS1 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuyRS3()
    {
        if (LoadData.coins >= costRS3)
        {
            LoadData.coins -= costRS3;
            LoadData.reduceSpeed += rS3;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // Same shortfall message as the single tier, computed from costRS3.
            notEnoughCoinsText.text = "You need " + (costRS3 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuyRS5()
    {
        if (LoadData.coins >= costRS5)
        {
            LoadData.coins -= costRS5;
            LoadData.reduceSpeed += rS5;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            notEnoughCoinsText.text = "You need " + (costRS5 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuyRS10()
    {
        if (LoadData.coins >= costRS10)
        {
            LoadData.coins -= costRS10;
            LoadData.reduceSpeed += rS10;
            // This tier also adds one key, and the save below includes it.
            LoadData.keys += 1; //give the key too
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // Only the cost changes here; the panel and sound are the same as in the other tiers.
            notEnoughCoinsText.text = "You need " + (costRS10 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }
}
