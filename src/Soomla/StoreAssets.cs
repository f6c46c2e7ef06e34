using Soomla;
using Soomla.Store;
using UnityEngine;

namespace Soomla
{
    /// <summary>
    /// The <c>StoreAssets</c> is a class that holds your game's specific meta-data.
    /// In it you define your game's virtual-goods, virtual-goods pricing-models, virtual-currencies,
    /// virtual-categories, etc.
    /// </summary>
    public class StoreAssets : IStoreAssets
    {
        /** Static data (will be used when initializing the store for the first time) **/

        public const string CURRENCY_ITEM_ID = "makeup_coins";

        /// <summary>
        /// Soomla keeps balances under these item IDs, so renaming one after release leaves what
        /// players already own under the old ID.
        /// </summary>
        public const string COINS_200_ITEM_ID = "coins_200";
        public const string COINS_400_ITEM_ID = "coins_400";
        public const string COINS_700_ITEM_ID = "coins_700";
        public const string COINS_1000_ITEM_ID = "coins_1000";
        public const string UNLOCK_ITEM_ID = "unlock_all";
        public const string UNLOCK_CHARACTER3_ITEM_ID = "character_3";
        public const string UNLOCK_CHARACTER4_ITEM_ID = "character_4";

        /// <summary>
        /// Product IDs must match the products registered in the app store, or the market purchase
        /// cannot be found.
        /// </summary>
        public const string COINS_200_PRODUCT_ID = "com.example.boydressup.coins200";

        public const string COINS_400_PRODUCT_ID = "com.example.boydressup.coins400";

        public const string COINS_700_PRODUCT_ID = "com.example.boydressup.coins700";

        public const string COINS_1000_PRODUCT_ID = "com.example.boydressup.coins1000";
       
        public const string INAPP_UNLOCK_ALL_ID = "com.example.boydressup.unlockall";

        public const string UNLOCK_CHARACTER3_PRODUCT_ID = "com.example.boydressup.character3";
        
        public const string UNLOCK_CHARACTER4_PRODUCT_ID = "com.example.boydressup.character4";
        
        // Currencies
        public static VirtualCurrency MAKEUP_CURRENCY = new VirtualCurrency(
            "Coins",																// Name
            "Coins",			// Description
            CURRENCY_ITEM_ID																	// Item ID
            );

        // Goods -----------------------Unlock all items ------------------------------------
        public static VirtualGood UNLOCK_ALL = new LifetimeVG(
            "Unlock all",
            "Purchase to unlock all items",
            UNLOCK_ITEM_ID,
            new PurchaseWithMarket(INAPP_UNLOCK_ALL_ID,
                                   4.99));

        // Goods -----------------------Unlock character_3 ------------------------------------
        public static VirtualGood UNLOCK_CHARACTER3 = new LifetimeVG(
            "Unlock Character 3",
            "Purchase to unlock  Character 3",
            UNLOCK_CHARACTER3_ITEM_ID,
            new PurchaseWithMarket(UNLOCK_CHARACTER3_PRODUCT_ID,
                                   0.99));

        // Goods -----------------------Unlock character_4 ------------------------------------
        public static VirtualGood UNLOCK_CHARACTER4 = new LifetimeVG(
            "Unlock Character 4",
            "Purchase to unlock  Character 4",
            UNLOCK_CHARACTER4_ITEM_ID,
            new PurchaseWithMarket(UNLOCK_CHARACTER4_PRODUCT_ID,
                                   0.99));

        // Currency Packs
        public static VirtualCurrencyPack COINPACK_200 = new VirtualCurrencyPack(
            "200 Coins",           																// Name
            "Buy 200 Coins",                   // Description
            COINS_200_ITEM_ID,                                                     // Item ID
            200,                                                            // Number of currencies in the pack
            MAKEUP_CURRENCY.ItemId,                                         // Bind the item to a specific currency type that we defined earlier
            new PurchaseWithMarket(COINS_200_PRODUCT_ID,0.99)                   // Market product and price
            );
        
        /// <summary>
        /// Static fields initialize in textual order, so MAKEUP_CURRENCY must stay above every pack
        /// that reads its ItemId. Otherwise it is still null here and type initialization throws.
        /// </summary>
        public static VirtualCurrencyPack COINPACK_400 = new VirtualCurrencyPack(
            "Buy Coins",           																// Name
            "Buy 400 Coins",                   // Description
            COINS_400_ITEM_ID,                                                     // Item ID
            400,                                                            // Number of currencies in the pack
            MAKEUP_CURRENCY.ItemId,                                         // Bind the item to a specific currency type that we defined earlier
            new PurchaseWithMarket(COINS_400_PRODUCT_ID,1.99)                   // Market product and price
            );

        public static VirtualCurrencyPack COINPACK_700 = new VirtualCurrencyPack(
            "Buy Coins",           																// Name
           "Buy 700 Coins",                    // Description
            COINS_700_ITEM_ID,                                                     // Item ID
            700,                                                            // Number of currencies in the pack
            MAKEUP_CURRENCY.ItemId,                                         // Bind the item to a specific currency type that we defined earlier
            new PurchaseWithMarket(COINS_700_PRODUCT_ID,2.99)                   // Market product and price
            );

        /// <summary>
        /// Larger packs give more coins per unit of price: 200/0.99 ≈ 202, 400/1.99 ≈ 201, 700/2.99
        /// ≈ 234, 1000/3.99 ≈ 251.
        /// </summary>
        public static VirtualCurrencyPack COINPACK_1000 = new VirtualCurrencyPack(
            "Buy Coins",          																// Name
            "Buy 1000 Coins",                    // Description
            COINS_1000_ITEM_ID,                                                    // Item ID
            1000,                                                           // Number of currencies in the pack
            MAKEUP_CURRENCY.ItemId,                                         // Bind the item to a specific currency type that we defined earlier
            new PurchaseWithMarket(COINS_1000_PRODUCT_ID,3.99)                  // Market product and price
            );

        /// <summary>
        /// Soomla compares this number with the stored one to decide whether to reload these
        /// definitions, so raise it whenever an item here changes.
        /// </summary>
        public int GetVersion()
        {
            return 0;
        }
        
        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[]{MAKEUP_CURRENCY};
        }
        
        /// <summary>
        /// Only items returned by these getters are registered. A good or pack defined above but
        /// left out of its array cannot be bought. LifetimeVG goods are bought once and kept.
        /// </summary>
        public VirtualGood[] GetGoods()
        {
            return new VirtualGood[]{ UNLOCK_ALL, UNLOCK_CHARACTER3, UNLOCK_CHARACTER4};
        }
        
        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            return new VirtualCurrencyPack[]{COINPACK_200, COINPACK_400,COINPACK_700,COINPACK_1000};
        }
        
        public VirtualCategory[] GetCategories()
        {
            // An empty array, not null, means no categories.
            return new VirtualCategory[0];
        }
    }
}
