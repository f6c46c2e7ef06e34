/*
 * Connects the shop UI to the Soomla store. The first Start in a run initializes the store with
 * StoreAssets and subscribes the event handlers. onBuyItem turns a UI number into a store item id,
 * and onItemPurchased turns the finished purchase into coins or unlocks in GamePlayer. A
 * successful restore unlocks everything when the unlock_all balance is positive, and the other
 * handlers only log events and append them to s.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;
using System;
using Soomla;

public class ShopController : MonoBehaviour 
{
	static coinTypes type;
	String s = " ";
	public GameObject topBarMakeUp;
	public GameObject topBarDressUp;
	public GameObject toolBar;	
	static Dictionary<string,int> hq;
	// Use this for initialization
	void Start () 
	{
		// The flag lives in GamePlayer, so later ShopController objects skip this block and the
		// handlers stay bound to the first one.
		if (!GamePlayer.Instance.getSoomlaInitialized ()) {
			Debug.Log("Norromex |||  INITIALIZING ");
			GamePlayer.Instance.initializeSoomla();
			SoomlaStore.Initialize(new StoreAssets());		

			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
			StoreEvents.OnItemPurchased += onItemPurchased;
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
			StoreEvents.OnUnexpectedErrorInStore += onUnexpectedErrorInStore;		
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		}
	}
	public void onRestoreTransactionsFinished (bool success)
	{
		// Grants the flags only when the restore succeeded and the inventory holds at least one
		// unlock_all; coin packs are not credited here.
		if (success && StoreInventory.GetItemBalance ("unlock_all") > 0) {
			Debug.Log ("Unlocking All Items");
			GamePlayer.Instance.unlockAllItems();
		}
	}
	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)
	{
		Debug.Log ("OnMarketPurchaseStarted: " + pvi.ItemId);
		s += "OnMarketPurchaseStarted: " + pvi.ItemId;	
	}
	
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
	{
		Debug.Log ("OnMarketPurchase: " + pvi.ItemId);
		s += "OnMarketPurchase: " + pvi.ItemId;
		
	}
	public void onItemPurchaseStarted(PurchasableVirtualItem pvi)
	{
		Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		s += "OnItemPurchaseStarted: " + pvi.ItemId;
	}
	
	public void onItemPurchased(PurchasableVirtualItem pvi, string payload)
	{
		Debug.Log("OnItemPurchased: " + pvi.ItemId);
		
		s += "OnItemPurchased: " + pvi.ItemId;
		
		// Each coin amount matches the number in its id; unknown ids match no case and change
		// nothing.
		switch(pvi.ItemId){
		case "coins_200":
			GamePlayer.Instance.addCoins (200);
			break;
		case "coins_400":
			GamePlayer.Instance.addCoins (400);
			break;
		case "coins_700":
			GamePlayer.Instance.addCoins (700);
			break;
		case "coins_1000":
			GamePlayer.Instance.addCoins (1000);
			break;
		case "unlock_all":
			GamePlayer.Instance.unlockAllItems ();
			break;
		case "character_3":
			GamePlayer.Instance.unlockCharacter3 ();
			break;
		case "character_4":
			GamePlayer.Instance.unlockCharacter4 ();
			break;
		}
	}
	
	public void onSoomlaStoreInitialized()
	{
		Debug.Log ("OnStoreControllerInitialized");
		s += "OnStoreControllerInitialized";
	}
	
	public void onUnexpectedErrorInStore(string err)
	{
		Debug.Log ("OnUnexpectedErrorInStore" + err);
		s += "OnUnexpectedErrorInStore" + err;
	}
	/// <summary>
	/// itemNum follows coinTypes, which starts at 1: for example 3 casts to kBuy700Coins and buys
	/// coins_700, while 0 or anything above 7 matches no case and buys nothing.
	/// </summary>
	public void onBuyItem(int itemNum)
	{
		type = (coinTypes)itemNum;
		
		switch (type) {
			case coinTypes.kBuy200Coins:
				StoreInventory.BuyItem("coins_200");
				break;
			case coinTypes.kBuy400Coins:
				StoreInventory.BuyItem("coins_400");
				break;
			case coinTypes.kBuy700Coins:
				StoreInventory.BuyItem("coins_700");
				break;
			case coinTypes.kBuy1000Coins:
				StoreInventory.BuyItem("coins_1000");
				break;
			case coinTypes.unlockAll:
				StoreInventory.BuyItem("unlock_all");
				break;
			case coinTypes.lockCharacter3:
				StoreInventory.BuyItem("character_3");
				break;
			case coinTypes.lockCharacter4:
				StoreInventory.BuyItem("character_4");
				break;
		}
	}
	void onRestoreBtnClicked()
	{
		Debug.Log ("Restored");
		SoomlaStore.RestoreTransactions ();
	}
	void onBackBtnClicked()
	{
		// Removes this shop object; the initialized flag in GamePlayer stays set for the rest of
		// the run.
		Destroy (gameObject);
	}
	public enum coinTypes
	{
		kBuy200Coins = 1,
		kBuy400Coins,
		kBuy700Coins,
		kBuy1000Coins,
		unlockAll,
		lockCharacter3,
		lockCharacter4
	}

}
