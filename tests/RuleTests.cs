// The rules, branches and error paths that the jobs rest on, each a path that no job test takes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Utilities;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class RuleTests
{
	// Last claimed on that day, that many hours ago, claimed or not; is the bonus offered, and on which day?
	[Theory]
	[InlineData(3, 0, 1, false, 3)]
	[InlineData(3, 0, 0, true, 3)]
	[InlineData(3, 25, 1, true, 3)]
	[InlineData(3, 49, 1, true, 0)]
	[InlineData(3, -1, 1, true, 0)]
	public void DailyBonusShowsWhenDue(int day, int hoursAgo, int claimed, bool shown, int offeredDay)
	{
		Game.Launch(0);
		_ = GamePlayer.Instance;
		// The prefs are written after launch, with the time in DateTime.ToBinary form. Within a
		// day and claimed, nothing is shown. Unclaimed, or 25 h later, day 3 is kept and day 4's
		// button is offered. After 49 h, or with a time in the future, the streak restarts at 0
		// and day 1 is offered.
		PlayerPrefs.SetInt("lastClaimDay", day);
		PlayerPrefs.SetString("lastClaimTime", DateTime.Now.AddHours(-hoursAgo).ToBinary().ToString());
		PlayerPrefs.SetInt("isBonusClaimed", claimed);
		JobTests.Go("playbtn", 1);
		Assert.Equal(shown, Host.FindAll("DailyBonus(Clone)").Any());
		Assert.Equal(!shown, GamePlayer.Instance.isBonusClaimed());
		Assert.Equal(offeredDay, GamePlayer.Instance.getLastClaimDay());
		if (shown) {
			Assert.True(Game.Enabled("day" + (offeredDay + 1) + "Btn"));
		}
	}

	[Fact]
	public void ClaimDayGoesUpToSixWithEachDaysCoins()
	{
		Game.Launch(0);
		int[] coins = { 20, 30, 50, 80, 100, 120, 120 };
		for (int i = 0; i < coins.Length; i++) {
			long before = GamePlayer.Instance.getTotalCoins();
			GamePlayer.Instance.claimDailyBonus();
			// The claim day goes up by one per claim but caps at 6. The seventh claim (i = 6)
			// gives Math.Min(7, 6) = 6 and repeats day 6's 120 coins.
			Assert.Equal(Math.Min(i + 1, 6), GamePlayer.Instance.getLastClaimDay());
			Assert.Equal(before + coins[i], GamePlayer.Instance.getTotalCoins());
		}
	}

	[Fact]
	public void FreeItemsAfterLaunchAndScenesWithoutItems()
	{
		Game.Launch(0);
		GamePlayer player = GamePlayer.Instance;
		for (int category = 1; category <= 10; category++) {
			for (int item = 1; item <= 5; item++) {
				// In dress up, items 1 to 3 are free in every category, plus item 4 in category 1.
				// In makeup, items 1 to 4 are free. The spa has no free items.
				Assert.Equal(item <= 3 || category == 1 && item == 4, player.isItemUnlocked(GameManager.GameScenes.dressup, category, item));
			}
		}
		for (int category = 1; category <= 7; category++) {
			for (int item = 1; item <= 5; item++) {
				Assert.Equal(item <= 4, player.isItemUnlocked(GameManager.GameScenes.makeup, category, item));
			}
		}
		Assert.False(player.isItemUnlocked(GameManager.GameScenes.spa, 1, 1));
	}

	[Fact]
	public void UnlockAllClearsEveryLock()
	{
		// A launch without boughtNothing keeps unlock-all from the first launch, so all ten locks
		// in the dress category are off.
		Game.ToDressUp();
		Game.Tap("dressBtn");
		for (int i = 1; i <= 10; i++) {
			Assert.True(!Game.Active("lock" + i) && Game.Enabled("obj" + i));
		}
	}

	[Fact]
	public void UnlockingWith49CoinsIsRefused()
	{
		Game.ToDressUp(boughtNothing: true);
		// 49 is one coin short of the 50 price. The unlock is refused and nothing is deducted.
		GamePlayer.Instance.setTotalCoins(49);
		Game.Tap("dressBtn");
		Game.Tap("lock4");
		Game.Tap("yesBtnBar");
		Assert.True(Game.Active("notEnoughCoinsPopUP") && Game.Active("lock4"));
		Assert.Equal(49, GamePlayer.Instance.getTotalCoins());
	}

	[Theory]
	[InlineData(1, 200, false, false, false)]
	[InlineData(2, 400, false, false, false)]
	[InlineData(3, 700, false, false, false)]
	[InlineData(4, 1000, false, false, false)]
	[InlineData(5, 0, true, true, true)]
	[InlineData(6, 0, false, true, false)]
	[InlineData(7, 0, false, false, true)]
	[InlineData(8, 0, false, false, false)]
	public void EachShopItemGivesItsOwn(int item, int coins, bool all, bool character3, bool character4)
	{
		Game.ToDressUp(boughtNothing: true);
		Market.Pays = true;
		// Items 1 to 4 are the coin packs, 200 to 1000 coins. Item 5 unlocks all and removes ads,
		// and 6 and 7 unlock characters 3 and 4. Item 8 matches no item, so nothing changes and no
		// purchase is started.
		Game.Component<ShopController>().onBuyItem(item);
		Assert.Equal(100 + coins, GamePlayer.Instance.getTotalCoins());
		Assert.Equal(all, GamePlayer.Instance.isAllItemsUnlocked() && GamePlayer.Instance.isAdsRemoved());
		Assert.Equal(character3, GamePlayer.Instance.isCharacter3Unlocked());
		Assert.Equal(character4, GamePlayer.Instance.isCharacter4Unlocked());
		Assert.Equal(item <= 7, Game.Log.Contains("OnMarketPurchaseStarted"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void RestoreUnlocksAllOnlyWhenBought(bool bought)
	{
		Game.ToDressUp(boughtNothing: true);
		if (bought) {
			Market.Pays = true;
			Game.Tap("barUnlockAllBtn");
			// The flags are cleared after buying, so only the restore can bring unlock-all back.
			// Without the purchase, the market has nothing to hand back.
			Scenes.BoughtNothing();
		}
		Game.Tap("barRestoreBtn");
		Assert.Equal(bought, GamePlayer.Instance.isAllItemsUnlocked());
	}

	[Theory]
	[InlineData("en-US", "English (United States)")]
	[InlineData("nl-NL", "Dutch (Standard)")]
	[InlineData("pt-BR", "Portuguese (Brazil)")]
	[InlineData("fr-FR", "French (Standard)")]
	[InlineData("it-IT", "Italian (Standard)")]
	[InlineData("de-DE", "English (United States)")]
	public void DeviceLanguages(string culture, string language)
	{
		JobTests.OnDevice(culture, language);
	}

	[Theory]
	[InlineData(BgSoundController.mySounds.ktowelSounds, "towelSound")]
	[InlineData(BgSoundController.mySounds.kshowerSounds, "showerSound")]
	[InlineData(BgSoundController.mySounds.khairDryrSounds, "dryrSounds")]
	[InlineData(BgSoundController.mySounds.kbubbleSounds, "bubbleSound")]
	[InlineData(BgSoundController.mySounds.ksoapSounds, "soapSound")]
	[InlineData(BgSoundController.mySounds.ktweezersSounds, "tweezerSound")]
	[InlineData(BgSoundController.mySounds.kLazerSounds, "lazerSound")]
	[InlineData(BgSoundController.mySounds.keyeShadow, "eyeShadowSound")]
	[InlineData(BgSoundController.mySounds.keyeLinear, "eyeLinerSound")]
	[InlineData(BgSoundController.mySounds.kclapping, "clappingSound")]
	[InlineData(BgSoundController.mySounds.kpimple, "pimpleSound")]
	[InlineData((BgSoundController.mySounds)0, null)]
	public void EachSoundNamePlaysItsOwnSource(BgSoundController.mySounds sound, string source)
	{
		Game.Launch(0);
		FieldInfo[] sources = typeof(BgSoundController).GetFields().Where(f => f.FieldType == typeof(AudioSource)).ToArray();
		BgSoundController.playSoundEffect(sound);
		Assert.All(sources, f => Assert.Equal(f.Name == source, ((AudioSource)f.GetValue(BgSoundController.Instance)).isPlaying));
		BgSoundController.stopSoundEffect(sound);
		Assert.All(sources, f => Assert.False(((AudioSource)f.GetValue(BgSoundController.Instance)).isPlaying));
	}

	[Fact]
	public void LockedCharactersIgnoreATap()
	{
		Game.Launch(1, boughtNothing: true);
		// The callbacks are sent directly, past the disabled buttons. The level must still stay at
		// 1 while both characters are locked.
		Game.Find("CharacterSelection").SendMessage("thirdCharacterSelectionCB");
		Game.Find("CharacterSelection").SendMessage("fourthCharacterSelectionCB");
		Game.Wait(Host.FrameSeconds);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ScreenshotFailureIsLogged()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// A plain file named album is put in a fresh temp folder, and TMPDIR is pointed at that
		// folder for the capture. The shot is then expected to log an error instead of success.
		// TMPDIR is restored in finally.
		File.WriteAllText(Path.Combine(folder, "album"), "");
		string temp = Environment.GetEnvironmentVariable("TMPDIR");
		Environment.SetEnvironmentVariable("TMPDIR", folder);
		try {
			Game.ToDressUp();
			Game.Tap("cameraBtn");
			Assert.Contains("Error : ", Game.Log);
		} finally {
			Environment.SetEnvironmentVariable("TMPDIR", temp);
		}
	}

	[Fact]
	public void CacheRefusesANullCreator()
	{
		// The store refuses to be built without a creator, throwing at construction rather than on
		// the first Get.
		Assert.Throws<ArgumentNullException>(() => new ThreadSafeStore<string, object>(null));
	}
}
