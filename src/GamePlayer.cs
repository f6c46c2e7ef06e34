/*
 * Keeps the player's progress in PlayerPrefs behind a lazily created singleton: coins, daily-bonus
 * day and time, unlock flags for characters, ads and items, plus the mute state and chosen
 * character, which are held only in memory. Every field is static, so the instance mostly serves
 * as the access point. The first read of Instance loads coins and claim day and, on the first
 * launch, writes default flags and unlocks the starting items. Each setter writes its key and
 * saves at once, and claimDailyBonus updates the day before giveBonus pays for it.
 */
using UnityEngine;
using System;

public class GamePlayer
{
	private static GamePlayer instance;
	public static GameCharacters selectedCharacterType;
	
	static string coinsKey = "coins";
	static string lastClaimDayKey = "lastClaimDay";
	static string lastClaimTimeKey = "lastClaimTime";
	static string unlockAllKey = "unlockAll";
	static string character3Key = "character3";
	static string character4Key = "character4";
	static string removeAdsKey = "removeAds";			
	static string soundKey = "sound";
	/// <summary>
	/// When true, the first launch sets the unlock-all, both character and ad-removal flags to 1
	/// instead of 0.
	/// </summary>
	static bool debugMode = true;
	static string isFirstTime = "Launched";
	static string isClaimedKey = "isBonusClaimed";
	static int unlocked = 0;
	/// <summary>
	/// Last bonus day, 0 meaning none claimed; giveBonus pays from this field, so it must be set
	/// before that call.
	/// </summary>
	static int claimDay;
	static long claimTime;						
	static int kDailyBonus_day1 = 20;
	static int kDailyBonus_day2 = 30;
	static int kDailyBonus_day3 = 50;
	static int kDailyBonus_day4 = 80;
	static int kDailyBonus_day5 = 100;
	static int kDailyBonus_day6 = 120;
	static int kDailyBonus_day7 = 150;
	public static GameObject buyCharacterGO;
	/// <summary>
	/// Starting balance written on the first launch; later launches replace totalCoins with the
	/// stored value when the instance is created.
	/// </summary>
	public static int userCoins = 100;
	/// <summary>
	/// Not written to PlayerPrefs here, so it starts false on each run.
	/// </summary>
	public static bool isMute;
	public static int totalCoins = 100;
	/// <summary>
	/// Reset to false when the instance is created and set by initializeSoomla, so ShopController
	/// sets up the store once per run.
	/// </summary>
	public static bool isSoomlaInitialized;

	private GamePlayer()
	{
	}

	public static GamePlayer Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GamePlayer ();
				// Coins and claim day are read back from the stored values.
				totalCoins = PlayerPrefs.GetInt (coinsKey);			
				claimDay = PlayerPrefs.GetInt (lastClaimDayKey);
				isSoomlaInitialized = false;
				// For first time
				if (PlayerPrefs.GetInt (isFirstTime) == 0) {
					PlayerPrefs.SetInt (coinsKey, userCoins);
					PlayerPrefs.SetInt (isFirstTime, 1);
					if (debugMode) {
						PlayerPrefs.SetInt (unlockAllKey, 1);
						PlayerPrefs.SetInt (character3Key, 1);
						PlayerPrefs.SetInt (character4Key, 1);
						PlayerPrefs.SetInt (removeAdsKey, 1);
					} else {
						PlayerPrefs.SetInt (unlockAllKey, 0);
						PlayerPrefs.SetInt (removeAdsKey, 0);
						PlayerPrefs.SetInt (character3Key, 0);
						PlayerPrefs.SetInt (character4Key, 0);
					}

					// Fill Coin Values
					totalCoins = userCoins;

					// Unlock Makeup
					for (int menuCount = 1; menuCount <= 4; menuCount++) {
						for (int subMenuCount = 1; subMenuCount <= 7; subMenuCount++) {
							// Arguments go in as (scene, sub, menu), so makeup keys come out as
							// Item_4_{1..7}_{1..4}, 28 in all; for example subMenuCount 2 with
							// menuCount 3 writes Item_4_2_3.
							instance.unlockedItem (GameManager.GameScenes.makeup, subMenuCount, menuCount);
						}
					}
					
					// Unlock Dress Up
					for (int menuCount=1; menuCount<=3; menuCount++){
						for (int subMenuCount=1; subMenuCount<=10; subMenuCount++){
							instance.unlockedItem(GameManager.GameScenes.dressup, subMenuCount, menuCount);
						}
					}
					// One dress-up item outside the loops, key Item_5_1_4, after the 30 keys
					// Item_5_{1..10}_{1..3} written above.
					instance.unlockedItem(GameManager.GameScenes.dressup, 1, 4);
				}
				PlayerPrefs.Save();	
			}
			return instance;
		}
	}
	/// <summary>
	/// Sets the object whose BuyCharacter component unlockCharacter3 and unlockCharacter4 notify;
	/// the field is static, so the last call wins.
	/// </summary>
	public void setBuyCharacterGO(GameObject obj)
	{
		buyCharacterGO = obj;
	}

	void Start () 
	{	
		

	}

	void Update()
	{
	}

	public static void muteSounds()
	{
		isMute = true;
	}
	
	public static void unMuteSounds()
	{
		isMute = false;
	}

	/// <summary>
	/// The flag is saved before the notification, so the unlock holds even when no buy screen is
	/// registered.
	/// </summary>
	public void unlockCharacter3()
	{
		Debug.Log ("Norromex | buy character | inside method");
		PlayerPrefs.SetInt (character3Key, 1);
		PlayerPrefs.Save ();

		if (buyCharacterGO != null) {
			Debug.Log("Norromex | buy character 3");
			buyCharacterGO.GetComponent<BuyCharacter>().unlockCharacter(GamePlayer.GameCharacters.thirdCharacter);
		}
	}
	public void unlockCharacter4()
	{
		Debug.Log ("Norromex | buy character | inside method");
		PlayerPrefs.SetInt (character4Key, 1);
		PlayerPrefs.Save ();
		
		if (buyCharacterGO != null) {
			Debug.Log("Norromex | buy character 4");
			buyCharacterGO.GetComponent<BuyCharacter>().unlockCharacter(GamePlayer.GameCharacters.fourthCharacter);
		}
	}

	// Methods for Unlocking All Items
	public void unlockAllItems()
	{		
		// Sets every purchasable flag at once, including both characters and ad removal; the
		// per-item keys are not touched.
		PlayerPrefs.SetInt (unlockAllKey, 1);
		PlayerPrefs.SetInt (removeAdsKey, 1);
		PlayerPrefs.SetInt (character3Key, 1);
		PlayerPrefs.SetInt (character4Key, 1);
		PlayerPrefs.Save ();
	}

	public bool getSoomlaInitialized()
	{
		return isSoomlaInitialized;
	}

	public void initializeSoomla()
	{
		isSoomlaInitialized = true;
	}

	/// <summary>
	/// Any nonzero stored value counts as true, as in the flag getters below; a missing key reads 0
	/// and gives false.
	/// </summary>
	public bool isAllItemsUnlocked()
	{
		int allItems = PlayerPrefs.GetInt (unlockAllKey);
		if (allItems == 0) 
		{
			return false;
		}
		return true;
	}
	public bool isCharacter3Unlocked()
	{
		int character3 = PlayerPrefs.GetInt (character3Key);
		if (character3 == 0) 
		{
			return false;
		}
		return true;
	}
	public bool isCharacter4Unlocked()
	{
		int character4 = PlayerPrefs.GetInt (character4Key);
		if (character4 == 0) 
		{
			return false;
		}
		return true;
	}
	public bool isAdsRemoved()
	{
		int remAds = PlayerPrefs.GetInt (removeAdsKey);
		if (remAds == 0) 
		{
			return false;
		}
		return true;
	}
	
	public bool isBonusClaimed()
	{
		int claimed = PlayerPrefs.GetInt (isClaimedKey);
		if (claimed == 0) 
		{
			return false;
		}
		return true;
	}
	
	public void setIsClaimed(bool value)
	{
		if (value) {
			PlayerPrefs.SetInt (isClaimedKey, 1);
		}
		else{
			PlayerPrefs.SetInt (isClaimedKey, 0);
		}
		PlayerPrefs.Save ();
	}
	
	/// <summary>
	/// Day 0 makes the next claimDailyBonus start again at day 1; the claimed flag is left as it
	/// is.
	/// </summary>
	public void resetClaimDay()
	{
		claimDay = 0;
		PlayerPrefs.SetInt (lastClaimDayKey, claimDay);
		PlayerPrefs.Save ();
	}
	
	void setClaimDay()
	{
		PlayerPrefs.SetInt (lastClaimDayKey, claimDay);
		PlayerPrefs.Save ();
	}
	
	/// <summary>
	/// Stores DateTime.ToBinary as a decimal string, which getLastClaimTime parses back into the
	/// same long.
	/// </summary>
	void setCurrentClaimTime()
	{
		claimTime = DateTime.Now.ToBinary ();
		string time = claimTime.ToString ();
		PlayerPrefs.SetString (lastClaimTimeKey, time);
		PlayerPrefs.Save ();
	}
	
	public void claimDailyBonus()
	{
		// Stored 0 starts at day 1; otherwise the day rises by one and stays at 6 once there.
		// Example: stored 3 becomes 4, is saved with the current time, and giveBonus then adds 80
		// coins.
		if (PlayerPrefs.GetInt (lastClaimDayKey) == 0) {
			claimDay = 1;
			setClaimDay ();
			setCurrentClaimTime ();
		} else 
		{
			claimDay = PlayerPrefs.GetInt(lastClaimDayKey);
			if (claimDay == 6)
			{
				claimDay = 6;
			} 
			else{
				claimDay ++;
			}
			
			setClaimDay();
			setCurrentClaimTime();
		}
		
		setIsClaimed (true);
		
		giveBonus ();
	}
	
	/// <summary>
	/// With claimDay 0 or any value outside 1 to 7, no case matches and no coins are added.
	/// </summary>
	public void giveBonus()
	{
		switch(claimDay)
		{
		case 1:
			addCoins(kDailyBonus_day1);
			break;
		case 2:
			addCoins(kDailyBonus_day2);
			break;
		case 3:
			addCoins(kDailyBonus_day3);
			break;
		case 4:
			addCoins(kDailyBonus_day4);
			break;
		case 5:
			addCoins(kDailyBonus_day5);
			break;
		case 6:
			addCoins(kDailyBonus_day6);
			break;
		case 7:
			addCoins(kDailyBonus_day7);	
			break;
		}
	}

	/// <summary>
	/// Also overwrites the static claimDay, which changes what a later giveBonus pays.
	/// </summary>
	public int getLastClaimDay()
	{
		claimDay = PlayerPrefs.GetInt (lastClaimDayKey);
		return claimDay;
	}
	
	public long getLastClaimTime()
	{
		// long.Parse throws if no claim time has been stored yet, which is the state before the
		// first claim.
		claimTime = long.Parse(PlayerPrefs.GetString (lastClaimTimeKey));
		return claimTime;
	}
	
	public long getTotalCoins()
	{
		return totalCoins;
	}

	public void setTotalCoins(int coins)
	{
		totalCoins = coins;
		PlayerPrefs.SetInt (coinsKey, totalCoins);
		PlayerPrefs.Save ();
	}
	
	/// <summary>
	/// Clamps at zero: a balance of 30 minus 50 is stored as 0, not -20.
	/// </summary>
	public void deductCoins(int coins)
	{
		totalCoins -= coins;
		if (totalCoins < 0) {
			totalCoins = 0;		
		}
		PlayerPrefs.SetInt (coinsKey, totalCoins);
		PlayerPrefs.Save ();
	}
	
	public void addCoins(int coins)
	{
		totalCoins += coins;
		PlayerPrefs.SetInt (coinsKey, totalCoins);
		PlayerPrefs.Save ();
	}
	public void setPlayer(GameCharacters playerType)
	{
		selectedCharacterType = playerType;
	}
	public GameCharacters getPlayer()
	{
		return selectedCharacterType;
	}
	/// <summary>
	/// Builds the key from 4 for makeup or 5 for dressup plus mainCat and subCat, the same key
	/// unlockedItem writes; for example makeup, 2, 3 reads Item_4_2_3. Only a stored 1 counts, and
	/// any other scene stays locked.
	/// </summary>
	public bool isItemUnlocked(GameManager.GameScenes sceneNum, int mainCat, int subCat)
	{
		unlocked = 0;
		switch(sceneNum)
		{
		case GameManager.GameScenes.makeup:
			unlocked = PlayerPrefs.GetInt("Item_"+4+"_"+mainCat+"_"+subCat);
			break;
		case GameManager.GameScenes.dressup:
			unlocked = PlayerPrefs.GetInt("Item_"+5+"_"+mainCat+"_"+subCat);
			break;
		}
		
		if (unlocked == 1) {
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Scenes other than makeup and dressup write nothing.
	/// </summary>
	public void unlockedItem(GameManager.GameScenes sceneNum, int mainCat, int subCat)
	{
		switch (sceneNum) {
		case GameManager.GameScenes.makeup:
			PlayerPrefs.SetInt("Item_"+4+"_"+mainCat+"_"+subCat, 1);
			PlayerPrefs.Save();
			break;
		case GameManager.GameScenes.dressup:
			PlayerPrefs.SetInt("Item_"+5+"_"+mainCat+"_"+subCat, 1);
			PlayerPrefs.Save();
			break;
		}
	}

	/// <summary>
	/// Numbered from 1, so selectedCharacterType's default 0 matches no member until setPlayer is
	/// called.
	/// </summary>
	public enum GameCharacters
	{
		firstCharacter = 1,
		secondCharacter,
		thirdCharacter,
		fourthCharacter
	}
}
