using System;
using UnityEngine;
using UnityEngine.Purchasing;

//Creates all items with price and define what to do if one is purchased
//Comes ready to use, after sen=tting Pack in a scene, just add methods like "BuyCoinPack3()" to buttons
public class Purchaser : MonoBehaviour, IStoreListener
{
    //Attach SaveData class
    public SaveData saveData;
    /// <summary>
    /// Static so a Purchaser in a later scene reuses the controller and extensions set by an
    /// earlier one.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    //Set correct strings for product buttons
    public static string productCoins6500 = "coins6500";
    public static string productCoins13000 = "coins13000";
    public static string productCoins26000 = "coins26000";
    public static string productCoins52000 = "coins52000";
    public static string productKeys50 = "keys50";
    public static string productKeys100 = "keys100";
    public static string productBundle1 = "bundle1";
    public static string productBundle2 = "bundle2";

    // General product identifiers for the non-consumable and subscription products.
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";

    // Apple App Store-specific product identifier for the subscription product.
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";

    // Google Play Store-specific product identifier subscription product.
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    //Start if no instance then initialize purchasing
    private void Start()
    {
        // Only the controller is checked here; InitializePurchasing repeats the full IsInitialized
        // check itself.
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }
    //Initialize items by sku
    public void InitializePurchasing()
    {
        // Initialize must not run twice while a controller exists, so repeated calls are ignored.
        if (IsInitialized())
        {
            return;//if already initialized just return
        }

        //Initialize items by sku
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Add a product to sell / restore by way of its identifier.
        builder.AddProduct(productCoins6500, ProductType.Consumable);
        builder.AddProduct(productCoins13000, ProductType.Consumable);
        builder.AddProduct(productCoins26000, ProductType.Consumable);
        builder.AddProduct(productCoins52000, ProductType.Consumable);
        builder.AddProduct(productKeys50, ProductType.Consumable);
        builder.AddProduct(productKeys100, ProductType.Consumable);
        builder.AddProduct(productBundle1, ProductType.Consumable);
        // All eight are Consumable, so the store can sell each one again and ProcessPurchase must
        // grant it every time.
        builder.AddProduct(productBundle2, ProductType.Consumable);
        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }
    //Check if store was initialized
    private bool IsInitialized()
    {
        // Both are set together in OnInitialized, so either one being null means setup has not
        // finished or has failed.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    //Buy items here ready to use, just add it to OnClick() event of button
    public void BuyCoinPack1()
    {
        // Coin packs 1 to 4 map to 6500, 13000, 26000 and 52000 coins, in that order.
        BuyProductID(productCoins6500);
    }
    public void BuyCoinPack2()
    {
        BuyProductID(productCoins13000);
    }
    public void BuyCoinPack3()
    {
        BuyProductID(productCoins26000);
    }
    public void BuyCoinPack4()
    {
        BuyProductID(productCoins52000);
    }
    public void BuyKeyPack1()
    {
        BuyProductID(productKeys50);
    }
    public void BuyKeyPack2()
    {
        BuyProductID(productKeys100);
    }
    public void BuyBundle1()
    {
        BuyProductID(productBundle1);
    }
    public void BuyBundle2()
    {
        BuyProductID(productBundle2);
    }
    public void BuyNonConsumable()
    {
        BuyProductID(kProductIDNonConsumable);
    }

    public void BuySubscription()
    {
        BuyProductID(kProductIDSubscription);
    }
    //Buy function, do NOT touch
    private void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            // An id not added to the builder in InitializePurchasing comes back null here, and the
            // click is ignored.
            Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase)
            {
                // The result arrives later, in ProcessPurchase on success or OnPurchaseFailed
                // otherwise.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
            }
        }
        else
        {
        }
    }
    //Restore purchases
    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            return;
        }
    }
    //Initialize succeeded
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        m_StoreController = controller;
        // From here on IsInitialized is true and buy buttons reach the store.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// On failure the static references stay null, so the next Purchaser whose Start runs tries to
    /// initialize again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    //Here we define what happens on succesful purchase, we check based on sku
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ids are matched exactly and case-sensitively against the same constants registered with
        // the builder.
        if (string.Equals(args.purchasedProduct.definition.id, productCoins6500, StringComparison.Ordinal))
        {
            // Each branch saves the whole player state right after adding, so the reward is stored
            // before Complete is returned.
            LoadData.coins += 6500f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productCoins13000, StringComparison.Ordinal))
        {
            LoadData.coins += 13000f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productCoins26000, StringComparison.Ordinal))
        {
            LoadData.coins += 26000f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productCoins52000, StringComparison.Ordinal))
        {
            LoadData.coins += 52000f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productKeys50, StringComparison.Ordinal))
        {
            LoadData.keys += 50f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productKeys100, StringComparison.Ordinal))
        {
            LoadData.keys += 100f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productBundle1, StringComparison.Ordinal))
        {
            // Bundle 1 grants 20000 coins plus 100 keys in one save.
            LoadData.coins += 20000f;
            LoadData.keys += 100f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, productBundle2, StringComparison.Ordinal))
        {
            // Bundle 2 grants 48000 coins plus 150 keys in one save.
            LoadData.coins += 48000f;
            LoadData.keys += 150f;
            saveData.SavePlayerData(LoadData.coins, LoadData.highScore, LoadData.keys, LoadData.swords, LoadData.scoreMultiplies, LoadData.increasePlatforms, LoadData.reduceSpeed, LoadData.outfitNumber, LoadData.broughtOutfitList, LoadData.lastPlayDate, LoadData.dailyChallengeButton);
        }
        else

        {
        }
        // Return a flag indicating wither this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    //If something goes wrong
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }
}
