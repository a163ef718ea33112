/*
 * Handles choosing and buying player outfits against the shared LoadData state. Start shows the
 * selected outfit, takes the owned flags from LoadData.broughtOutfitList and swaps cost labels for
 * select labels on owned outfits. Each ChangeToOutfit button method selects an outfit that is
 * already owned. For an outfit not yet owned, it deducts the cost, marks the outfit owned and
 * selects it when enough coins are held; otherwise it shows a not-enough-coins panel. Every change
 * is passed with all LoadData fields to SaveData.SavePlayerData. Sprite and label updates are
 * skipped when those references are not assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayerSkins : MonoBehaviour
{
    //player sound
    public SoundMaster soundMaster;

    //save data
    public SaveData saveData;

    //sprite
    public SpriteRenderer spriteRenderer;

    //outfits
    public Sprite[] outfits;

    //cost texts
    public GameObject[] costTextArray;
    /// <summary>
    /// Parallel to costTextArray: entry i is the select label for outfit i, shown once outfit i is
    /// owned.
    /// </summary>
    public GameObject[] selectTextArray;

    //not enough coins
    public GameObject notEnoughCoinsPanel;
    /// <summary>
    /// Receives the shortfall message when a purchase is refused. notEnoughCoinsPanel is made
    /// visible along with it.
    /// </summary>
    public Text notEnoughCoinsText;

    //Outfit cost
    public float[] cost;
    

    //show outfits list (bools for Skins Scene)
    public List<bool> showboutfits = new List<bool>();
    

    // Start is called before the first frame update
    void Start()
    {
        //use this for showing oufits in the "SKINS scene"      
        if (spriteRenderer != null)
        {
            // outfits is indexed by outfit number, so it needs an entry for whatever
            // LoadData.outfitNumber holds. For example, outfitNumber 3 needs at least four
            // sprites.
            spriteRenderer.sprite = outfits[LoadData.outfitNumber];
        }
        // Must run before DisablePlayerSkinCosts, which reads showboutfits. In the other order,
        // the label pass would use whatever showboutfits held before rather than the loaded flags.
        ListOfBOutfits();
        DisablePlayerSkinCosts();
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }//update ends

    #region Change outfit and running sprite

    private void ListOfBOutfits()
    {
        // Index i is true when outfit i is owned. The cost, outfits and label arrays use the same
        // index.
        showboutfits = LoadData.broughtOutfitList;
    }//list ends

    /// <summary>
    /// For every owned outfit that has labels, hides its cost label and shows its select label.
    /// costTextArray and selectTextArray follow the same outfit order; a scene with no cost labels
    /// leaves them empty.
    /// </summary>
    private void DisablePlayerSkinCosts()
    {
        // Bounded by both showboutfits and costTextArray, so a scene with no cost labels runs zero
        // times. selectTextArray is indexed with the same i, so it needs an entry for every index
        // the loop reaches. Example: 10 flags, 10 cost labels and outfits 0 and 4 owned swap only
        // labels 0 and 4.
        for (int i = 0; i < showboutfits.Count && i < costTextArray.Length; i++)
        {
            if (showboutfits[i] == true)
            {
                // Unowned outfits are not touched, so their labels keep their scene state. The
                // loop only hides cost labels and shows select labels, never the reverse.
                costTextArray[i].SetActive(false);
                selectTextArray[i].SetActive(true);
            }
        }
    }

    #region Buttons

    /// <summary>
    /// Outfit 0 costs nothing: it is marked owned and selected without checking coins, and cost[0]
    /// is never read. The save stores the new choice together with all other LoadData values as
    /// they are.
    /// </summary>
    public void ChangeToOutfit0()//gratis outfit
    {
        LoadData.outfitNumber = 0;
        LoadData.broughtOutfitList[0] = true;
        saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
        LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        soundMaster.PlaySelectSound();
        //use for skins scene
        if (spriteRenderer != null)
        {
            // With no spriteRenderer assigned, the selection still saves and plays the sound; only
            // the preview sprite is skipped.
            spriteRenderer.sprite = outfits[0];
        }
    }

    /// <summary>
    /// Has three outcomes, shared by ChangeToOutfit1 through ChangeToOutfit9, each with its own
    /// index. Not owned and affordable: buy and select. Not owned and unaffordable: show the
    /// shortfall and change nothing. Already owned: select again. The index must be valid in
    /// LoadData.broughtOutfitList, cost and outfits.
    /// </summary>
    public void ChangeToOutfit1()
    {
        
        if (!LoadData.broughtOutfitList[1])
        {
            // Uses >=, so exactly enough coins is accepted: cost[1] of 500 with 500 coins leaves
            // 0.
            if (LoadData.coins >= cost[1])
            {
                // Coins are deducted and ownership is set before the save, so the saved values
                // already include the purchase. Saving first would store the old balance.
                LoadData.coins -= cost[1];
                LoadData.outfitNumber = 1;
                LoadData.broughtOutfitList[1] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[1];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    // Refreshes the labels so the newly bought outfit shows its select label
                    // instead of its price.
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                // The shortfall is cost minus current coins: cost[1] of 500 with 320 coins shows
                // 180. Coins, ownership and the selected outfit stay unchanged, and nothing is
                // saved.
                notEnoughCoinsText.text = "You need " +
                (cost[1] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            // Already owned: no coins are taken, the outfit is selected and saved, and the select
            // sound plays instead of the purchase sound.
            LoadData.outfitNumber = 1;
            LoadData.broughtOutfitList[1] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[1];
            }
        }

    }//outfit

    /// <summary>
    /// Same flow as ChangeToOutfit1, for index 2. cost[2], outfits[2] and
    /// LoadData.broughtOutfitList[2] must exist.
    /// </summary>
    public void ChangeToOutfit2()
    {
        
        if (!LoadData.broughtOutfitList[2])
        {
            if (LoadData.coins >= cost[2])
            {
                // Example: 1000 coins with cost[2] of 400 leaves 600, saved together with
                // outfitNumber 2.
                LoadData.coins -= cost[2];
                LoadData.outfitNumber = 2;
                LoadData.broughtOutfitList[2] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[2];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                // With 150 coins and cost[2] of 400, the message asks for 250 more.
                notEnoughCoinsText.text = "You need " +
                (cost[2] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 2;
            LoadData.broughtOutfitList[2] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[2];
            }
        }

    }//outfit

    /// <summary>
    /// Index 3 version of the buy-or-select flow. A bought outfit becomes the selected one at once,
    /// not just owned.
    /// </summary>
    public void ChangeToOutfit3()
    {
        
        if (!LoadData.broughtOutfitList[3])
        {
            if (LoadData.coins >= cost[3])
            {
                LoadData.coins -= cost[3];
                LoadData.outfitNumber = 3;
                LoadData.broughtOutfitList[3] = true;
                // The save passes every LoadData field, not only coins and outfit data, so the
                // current values of all of them go to SaveData.
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[3];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[3] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            // Selecting an owned outfit never touches coins, so pressing the button again only
            // saves the same state again.
            LoadData.outfitNumber = 3;
            LoadData.broughtOutfitList[3] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[3];
            }
        }
    }//outfit

    /// <summary>
    /// Index 4 version of the buy-or-select flow.
    /// </summary>
    public void ChangeToOutfit4()
    {
       
        if (!LoadData.broughtOutfitList[4])
        {
            // Coins and cost[4] are compared directly. If cost[4] is 0, any balance buys the
            // outfit and the balance stays the same.
            if (LoadData.coins >= cost[4])
            {
                LoadData.coins -= cost[4];
                LoadData.outfitNumber = 4;
                LoadData.broughtOutfitList[4] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[4];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    // Runs after the save; the label refresh only changes UI.
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[4] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 4;
            LoadData.broughtOutfitList[4] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[4];
            }
        }
    }//outfit

    /// <summary>
    /// Index 5 version of the buy-or-select flow. cost[5], outfits[5] and
    /// LoadData.broughtOutfitList[5] must exist.
    /// </summary>
    public void ChangeToOutfit5()
    {
        
        if (!LoadData.broughtOutfitList[5])
        {
            if (LoadData.coins >= cost[5])
            {
                LoadData.coins -= cost[5];
                LoadData.outfitNumber = 5;
                LoadData.broughtOutfitList[5] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    // The sprite switches only on a successful purchase or a reselect; a refused
                    // purchase keeps the previous sprite.
                    spriteRenderer.sprite = outfits[5];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[5] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 5;
            LoadData.broughtOutfitList[5] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[5];
            }
        }
    }//outfit

    /// <summary>
    /// Index 6 version of the buy-or-select flow.
    /// </summary>
    public void ChangeToOutfit6()
    {
        
        if (!LoadData.broughtOutfitList[6])
        {
            if (LoadData.coins >= cost[6])
            {
                LoadData.coins -= cost[6];
                LoadData.outfitNumber = 6;
                LoadData.broughtOutfitList[6] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[6];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    // The purchase sound has already played at this point, so the sound comes
                    // before the sprite and labels change.
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[6] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 6;
            LoadData.broughtOutfitList[6] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[6];
            }
        }
    }//outfit

    /// <summary>
    /// Index 7 version of the buy-or-select flow.
    /// </summary>
    public void ChangeToOutfit7()
    {
        
        if (!LoadData.broughtOutfitList[7])
        {
            if (LoadData.coins >= cost[7])
            {
                LoadData.coins -= cost[7];
                LoadData.outfitNumber = 7;
                LoadData.broughtOutfitList[7] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[7];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                // Only this refused branch plays the not-enough-coins sound; the other branches
                // play the purchase or select sound.
                notEnoughCoinsText.text = "You need " +
                (cost[7] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 7;
            LoadData.broughtOutfitList[7] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[7];
            }
        }
    }//outfit

    /// <summary>
    /// Index 8 version of the buy-or-select flow.
    /// </summary>
    public void ChangeToOutfit8()
    {
        
        if (!LoadData.broughtOutfitList[8])
        {
            if (LoadData.coins >= cost[8])
            {
                LoadData.coins -= cost[8];
                LoadData.outfitNumber = 8;
                LoadData.broughtOutfitList[8] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[8];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[8] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            // Setting the owned flag here leaves it true, since this branch is reached only when
            // it is already true.
            LoadData.outfitNumber = 8;
            LoadData.broughtOutfitList[8] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                spriteRenderer.sprite = outfits[8];
            }
        }
    }//outfit

    /// <summary>
    /// Highest index handled: cost, outfits and LoadData.broughtOutfitList each need at least ten
    /// entries, or the indexing throws.
    /// </summary>
    public void ChangeToOutfit9()
    {
       
        if (!LoadData.broughtOutfitList[9])
        {
            if (LoadData.coins >= cost[9])
            {
                LoadData.coins -= cost[9];
                LoadData.outfitNumber = 9;
                LoadData.broughtOutfitList[9] = true;
                saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
                LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
                soundMaster.PlayPurchaseSound();
                //use for skins scene
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = outfits[9];
                }
                //use for skins scene
                if (costTextArray != null)
                {
                    DisablePlayerSkinCosts();
                }
            }
            else
            {
                notEnoughCoinsText.text = "You need " +
                (cost[9] - LoadData.coins) + " more coins. Buy 6,500 coins for £0.79";
                notEnoughCoinsPanel.SetActive(true);
                soundMaster.PlayNotEnoughCoinsSound();
            }

        }
        else
        {
            LoadData.outfitNumber = 9;
            LoadData.broughtOutfitList[9] = true;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms,
            LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
            soundMaster.PlaySelectSound();
            //use for skins scene
            if (spriteRenderer != null)
            {
                // The previewed sprite and LoadData.outfitNumber now both point to outfit 9.
                spriteRenderer.sprite = outfits[9];
            }
        }
    }//outfit

    #endregion Buttons

    #endregion Chage outfit and running sprite
}
