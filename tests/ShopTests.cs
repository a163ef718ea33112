/*
 * Covers spending coins in the shop and the Skins scene, the not-enough-coins message, store
 * purchases through Purchaser, and ad rewards. Each purchase is a "click" on a shop or GameManager
 * method. The tests then check the static LoadData values, PlayerData.dat and the sounds that were
 * written. Values start at the first-run defaults of 500 coins and five of each item.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void EachSwordBuyAddsSwordsSpendsCoinsAndSaves()
    {
        LoadData.coins = 3000;
        LoadData.swords = 0;
        LoadData.keys = 0;
        // The prices 100 + 250 + 400 + 2000 = 2750 leave 250 of the 3000 coins. The swords 1 + 3 +
        // 5 = 9 make 29 only if the bundle adds 20, and the bundle also adds the single key.
        string said = Run("click ShopManager BuySwords1", "click ShopManager BuySwords3", "click ShopManager BuySwords5", "click ShopManager BuySwordsBundle");
        Assert.Equal(29, LoadData.swords);
        Assert.Equal(1, LoadData.keys);
        Assert.Equal(250, LoadData.coins);
        Assert.Equal(29, Saved().storedSwords);
        Assert.Equal(250, Saved().storedCoins);
        Assert.Equal(4, said.Split("sound: purchase").Length - 1);
    }

    [Fact]
    public void EachReduceSpeedBuyAddsAndSaves()
    {
        LoadData.coins = 1450;
        LoadData.reduceSpeed = 0;
        // The prices 100 + 250 + 400 + 700 use up exactly 1450, and the packs add 1 + 3 + 5 + 10 =
        // 19.
        Run("click ShopManager BuyRS1", "click ShopManager BuyRS3", "click ShopManager BuyRS5", "click ShopManager BuyRS10");
        Assert.Equal(19, LoadData.reduceSpeed);
        Assert.Equal(0, LoadData.coins);
        Assert.Equal(19, Saved().storedReducedSpeed);
    }

    [Theory]
    [InlineData("BuySwords1", 100)]
    [InlineData("BuySwords3", 250)]
    [InlineData("BuySwords5", 400)]
    [InlineData("BuySwordsBundle", 2000)]
    [InlineData("BuyRS1", 100)]
    [InlineData("BuyRS3", 250)]
    [InlineData("BuyRS5", 400)]
    [InlineData("BuyRS10", 700)]
    public void ShortfallIsShownAndNothingIsSpent(string buy, float cost)
    {
        // One coin short, the message asks for 1 more. Coins, swords and reduce speed keep their
        // values, and the save still holds the first-run 500.
        LoadData.coins = cost - 1;
        string said = Run("click ShopManager " + buy);
        Assert.Equal("You need 1 more coins. Buy 6,500 coins for £0.79", TextOf("NotEnoughCoinsText"));
        Assert.True(Any("NotEnoughCoinsPanel").activeSelf);
        Assert.Contains("sound: not-enough-coins", said);
        Assert.Equal(cost - 1, LoadData.coins);
        Assert.Equal(5, LoadData.swords);
        Assert.Equal(5, LoadData.reduceSpeed);
        Assert.Equal(500, Saved().storedCoins);
    }

    [Fact]
    public void OutfitsAreBoughtSelectedAndShown()
    {
        // 18000 coins buy all nine outfits exactly: outfit 1 costs 250 and outfit 2 costs 500.
        // Each purchase also selects the outfit and swaps its cost label for a select label.
        LoadData.coins = 18000;
        Run("load Skins");
        for (int i = 1; i <= 9; i++)
            Run("click Skins ChangeToOutfit" + i);
        Assert.Equal(0, LoadData.coins);
        Assert.Equal(9, LoadData.outfitNumber);
        Assert.DoesNotContain(false, Saved().storedBroughtOutfits);
        Assert.Equal("outfit9", On<SpriteRenderer>("Preview").sprite.name);
        Assert.False(Any("Cost5").activeSelf);
        Assert.True(Any("Select5").activeSelf);

        // Choosing an outfit already owned costs nothing, plays the select sound and saves the
        // choice. Outfit 0 is owned from the start.
        Assert.Contains("sound: select", Run("click Skins ChangeToOutfit3"));
        Assert.Equal(3, Saved().storedOutfitNumber);
        Assert.Equal(0, LoadData.coins);
        Run("click Skins ChangeToOutfit0");
        Assert.Equal(0, LoadData.outfitNumber);
        Assert.Equal("outfit0", On<SpriteRenderer>("Preview").sprite.name);
    }

    [Fact]
    public void WithNoLabelsAnOutfitIsStillBought()
    {
        LoadData.coins = 500;
        Run("load Skins");
        PlayerSkins skins = On<PlayerSkins>("Skins");
        // With empty label arrays, buying outfit 1 still spends 250 and saves the choice.
        skins.costTextArray = skins.selectTextArray = new GameObject[0];
        Assert.DoesNotContain("exception", Run("click Skins ChangeToOutfit1"));
        Assert.Equal(1, Saved().storedOutfitNumber);
        Assert.Equal(250, LoadData.coins);
    }

    [Fact]
    public void AnOutfitShortfallIsShownAndNothingChanges()
    {
        LoadData.coins = 100;
        Run("load Skins");
        Assert.Contains("sound: not-enough-coins", Run("click Skins ChangeToOutfit2"));
        // 100 coins against outfit 2's 500 leaves 400 short. The outfit stays unowned and
        // unselected.
        Assert.Equal("You need 400 more coins. Buy 6,500 coins for £0.79", TextOf("NotEnoughCoinsText"));
        Assert.False(LoadData.broughtOutfitList[2]);
        Assert.True(Any("Cost2").activeSelf);
        Assert.Equal(0, LoadData.outfitNumber);
    }

    [Fact]
    public void StorePurchasesAreAskedForAndAnswerUnpaid()
    {
        // Both store requests report not paid, and coins stay at 500.
        string said = Run("click GameManager BuyCoinPack1", "click GameManager BuyBundle2");
        Assert.Contains("store: coins6500 not paid", said);
        Assert.Contains("store: bundle2 not paid", said);
        Assert.Equal(500, LoadData.coins);
    }

    [Theory]
    [InlineData("coins6500", 6500, 0)]
    [InlineData("coins13000", 13000, 0)]
    [InlineData("coins26000", 26000, 0)]
    [InlineData("coins52000", 52000, 0)]
    [InlineData("keys50", 0, 50)]
    [InlineData("keys100", 0, 100)]
    [InlineData("bundle1", 20000, 100)]
    [InlineData("bundle2", 48000, 150)]
    [InlineData("nonconsumable", 0, 0)]
    public void ProcessPurchaseGrantsEachPackAndSaves(string product, float coins, float keys)
    {
        Purchaser purchaser = On<Purchaser>("GameManager");
        // Each pack adds its coins and keys to the 500 and 5, the save is updated, and the
        // purchase reports Complete. "nonconsumable" adds nothing.
        Assert.Equal(PurchaseProcessingResult.Complete, purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(product))));
        Assert.Equal(500 + coins, LoadData.coins);
        Assert.Equal(5 + keys, LoadData.keys);
        Assert.Equal(500 + coins, Saved().storedCoins);
    }

    [Fact]
    public void RewardButtonShowsOnlyWhenShortOfCoinsAfterADeath()
    {
        // The reward button needs both fewer than 500 coins and at least one death.
        LoadData.coins = 499;
        Run("wait");
        Assert.False(Any("RewardAdButton").activeSelf);
        CheckToShowIntAds.deaths = 1;
        Run("wait");
        Assert.True(Any("RewardAdButton").activeSelf);
        LoadData.coins = 500;
        Run("wait");
        Assert.False(Any("RewardAdButton").activeSelf);
    }

    [Fact]
    public void RewardedAdPays250AndSaves()
    {
        // A rewarded ad adds 250 and saves.
        Assert.Contains("ad: rewardedVideo", Run("click GameManager ShowRewardedAd"));
        Assert.Equal(750, LoadData.coins);
        Assert.Equal(750, Saved().storedCoins);
    }

    [Fact]
    public void VideoAdPays100WhenFinishedAnd50UnsavedWhenSkipped()
    {
        // A finished video adds 100 and saves. A skipped one adds 50 in memory only, so the save
        // stays at 600. A failed one adds nothing.
        Assert.Contains("ad: video", Run("click GameManager ShowAd"));
        Assert.Equal(600, LoadData.coins);
        Assert.Equal(600, Saved().storedCoins);
        Advertisement.nextResultForTests = ShowResult.Skipped;
        Run("click GameManager ShowAd");
        Assert.Equal(650, LoadData.coins);
        Assert.Equal(600, Saved().storedCoins);
        Advertisement.nextResultForTests = ShowResult.Failed;
        Run("click GameManager ShowAd");
        Assert.Equal(650, LoadData.coins);
    }
}
