// Stand-in for the Soomla store and the app store's billing behind it. The items are registered as
// the game's StoreAssets builds them; the market answers every purchase unpaid, unless a test's own
// call has set Market.Pays.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string ItemId;

		/// <summary>
		/// name and description are dropped in this stub; the Soomla class keeps them as the item's
		/// Name and Description.
		/// </summary>
		protected VirtualItem(string name, string description, string itemId)
		{
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseWithMarket PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	public class PurchaseWithMarket
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	public class VirtualCategory { }

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action OnSoomlaStoreInitialized;
		public static Action<string> OnUnexpectedErrorInStore;
		public static Action<bool> OnRestoreTransactionsFinished;
	}

	/// <summary>
	/// The app store's billing. It never takes money: a purchase is paid only where a test's own call
	/// has set Pays.
	/// </summary>
	public static class Market
	{
		public static bool Pays;
		internal static readonly HashSet<string> paidGoods = new HashSet<string>();
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		public static void Initialize(IStoreAssets storeAssets)
		{
			foreach (VirtualItem item in storeAssets.GetCurrencies().Concat<VirtualItem>(storeAssets.GetGoods()).Concat(storeAssets.GetCurrencyPacks())) {
				items[item.ItemId] = item;
			}
			if (StoreEvents.OnSoomlaStoreInitialized != null) {
				StoreEvents.OnSoomlaStoreInitialized();
			}
		}

		// The market hands back the goods that were paid for before.
		public static void RestoreTransactions()
		{
			foreach (string itemId in Market.paidGoods) {
				StoreInventory.balances[itemId] = 1;
			}
			if (StoreEvents.OnRestoreTransactionsFinished != null) {
				StoreEvents.OnRestoreTransactionsFinished(true);
			}
		}

		internal static void Reset()
		{
			items.Clear();
			StoreInventory.balances.Clear();
			Market.paidGoods.Clear();
			Market.Pays = false;
			StoreEvents.OnMarketPurchaseStarted = null;
			StoreEvents.OnMarketPurchase = null;
			StoreEvents.OnItemPurchaseStarted = null;
			StoreEvents.OnItemPurchased = null;
			StoreEvents.OnSoomlaStoreInitialized = null;
			StoreEvents.OnUnexpectedErrorInStore = null;
			StoreEvents.OnRestoreTransactionsFinished = null;
		}
	}

	public static class StoreInventory
	{
		internal static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static void BuyItem(string itemId)
		{
			VirtualItem item;
			PurchasableVirtualItem pvi = SoomlaStore.items.TryGetValue(itemId, out item) ? item as PurchasableVirtualItem : null;
			if (pvi == null) {
				if (StoreEvents.OnUnexpectedErrorInStore != null) {
					StoreEvents.OnUnexpectedErrorInStore("no item to buy under " + itemId);
				}
				return;
			}
			if (StoreEvents.OnMarketPurchaseStarted != null) {
				StoreEvents.OnMarketPurchaseStarted(pvi);
			}
			// An unpaid purchase stops after the started event: no balance changes and no purchase
			// events are raised. Only Market.Pays lets it go on.
			if (!Market.Pays) {
				Console.WriteLine("Market: " + pvi.PurchaseType.ProductId + " not paid");
				return;
			}
			VirtualCurrencyPack pack = pvi as VirtualCurrencyPack;
			if (pack != null) {
				balances[pack.CurrencyItemId] = GetItemBalance(pack.CurrencyItemId) + pack.CurrencyAmount;
			} else {
				balances[itemId] = 1;
				Market.paidGoods.Add(itemId);
			}
			if (StoreEvents.OnMarketPurchase != null) {
				StoreEvents.OnMarketPurchase(pvi, "", new Dictionary<string, string>());
			}
			if (StoreEvents.OnItemPurchased != null) {
				StoreEvents.OnItemPurchased(pvi, "");
			}
		}

		public static int GetItemBalance(string itemId)
		{
			int balance;
			return balances.TryGetValue(itemId, out balance) ? balance : 0;
		}
	}
}
