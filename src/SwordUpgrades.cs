/*
 * Shop handlers that trade coins for swords at four price tiers set in the Inspector. Each Buy
 * method checks LoadData.coins against its tier's cost. On success it deducts the cost, adds the
 * tier's amount to LoadData.swords, saves every LoadData value through saveData.SavePlayerData,
 * then plays the purchase sound. On failure it writes the shortfall into notEnoughCoinsText, shows
 * notEnoughCoinsPanel and plays a different sound. The bundle tier also grants one key.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwordUpgrades : MonoBehaviour
{
    public SoundMaster soundMaster;
    public SaveData saveData;
    public GameObject notEnoughCoinsPanel;
    public Text notEnoughCoinsText;
    /// <summary>
    /// Each cost is paired with the sword amount of the same name inside its Buy method.
    /// </summary>
    public float costSwords1, costSwords3, costSwords5, costSwordsBundle;
    public float swords1, swords3, swords5, swordsBundle;

    public void BuySwords1()
    {
        // The check is inclusive, so a balance exactly equal to the cost buys the item and leaves
        // 0 coins.
        if (LoadData.coins >= costSwords1)
        {
            LoadData.coins -= costSwords1;
            LoadData.swords += swords1;
            // Saving comes after both LoadData changes, so the stored totals match the in-memory
            // ones.
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // The shortfall is cost minus balance: with costSwords1 at 300 and 120 coins, the text
            // reads "You need 180 more coins."
            notEnoughCoinsText.text = "You need " + (costSwords1 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuySwords3()
    {
        if (LoadData.coins >= costSwords3)
        {
            LoadData.coins -= costSwords3;
            LoadData.swords += swords3;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // Same shortfall message, computed from costSwords3.
            notEnoughCoinsText.text = "You need " + (costSwords3 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuySwords5()
    {
        if (LoadData.coins >= costSwords5)
        {
            LoadData.coins -= costSwords5;
            LoadData.swords += swords5;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            notEnoughCoinsText.text = "You need " + (costSwords5 - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }

    public void BuySwordsBundle() //gives you a key too
    {
        // Only the bundle costs change here; the flow matches the other tiers apart from the extra
        // key.
        if (LoadData.coins >= costSwordsBundle)
        {
            LoadData.coins -= costSwordsBundle;
            LoadData.swords += swordsBundle;
            // The key is added before the save, so the stored key count includes it.
            LoadData.keys += 1; //give the key too
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);

            //play sound
            soundMaster.PlayPurchaseSound();
        }
        else
        {
            // On failure no key or swords are given; only the message, panel and sound change.
            notEnoughCoinsText.text = "You need " + (costSwordsBundle - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
            notEnoughCoinsPanel.SetActive(true);
            //play not enough coins sound
            soundMaster.PlayNotEnoughCoinsSound();
        }
    }
}
