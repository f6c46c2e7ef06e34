// One test a job of ../shared/JOBS.md, each as a player plays it from the example's scenes.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Utilities;
using Soomla.Store;
using SmartLocalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Returns the world position, so a parent's movement shows up in the value.
	/// </summary>
	static Vector3 Position(string name) { return Game.Find(name).transform.position; }

	/// <summary>
	/// Returns the collider size. Button effects grow it from 0, so the tests read it to see
	/// whether a grow animation has run.
	/// </summary>
	static Vector3 Box(string name) { return Game.Find(name).GetComponent<BoxCollider>().size; }

	/// <summary>
	/// Waits one frame after the tap before reading loadedLevel, giving the level change requested
	/// by the tap time to happen.
	/// </summary>
	internal static void Go(string button, int level)
	{
		Game.Tap(button);
		Game.Wait(Host.FrameSeconds);
		Assert.Equal(level, Application.loadedLevel);
	}

	/// <summary>
	/// The UI culture is restored in finally, so a failed assertion does not leak the changed
	/// culture into later tests. For example, "es-ES" must give "Spanish (Spain)".
	/// </summary>
	internal static void OnDevice(string culture, string language)
	{
		CultureInfo before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try {
			Game.Launch(0);
			Assert.Equal(language, I2.Loc.LocalizationManager.CurrentLanguage);
		} finally {
			CultureInfo.CurrentUICulture = before;
		}
	}

	[Fact]
	public void MainMenuOpens()
	{
		// The title stays transparent for at least 0.9 s and is fully shown by 2.2 s.
		// ScaleBtnEffect is only added to playbtn after that fade.
		Game.Launch(0);
		Assert.True(Game.Find("SoundManager").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0f, Game.Sprite("title").color.a);
		Game.Wait(0.9f);
		Assert.Equal(0f, Game.Sprite("title").color.a);
		Assert.Null(Game.Find("playbtn").GetComponent<ScaleBtnEffect>());
		Game.Wait(1.3f);
		Assert.True(Game.Sprite("title").color.a >= 0.999f);
		Assert.Equal(1f, Game.Find("title").transform.localScale.y, 3);
		Assert.Equal(-3f, Game.Find("title").transform.eulerAngles.z, 3);
		Assert.Equal(-2.76f, Position("playbtn").y, 3);
		Assert.Equal(-1.94f, Position("soundBtns").x, 3);
		Assert.Equal(1.94f, Position("rateUsBtn").x, 3);
		Assert.NotNull(Game.Find("playbtn").GetComponent<ScaleBtnEffect>());
		Assert.NotNull(Game.Find("soundBtns").GetComponent<ButtonEffect>());
	}

	[Fact]
	public void SoundOffAndOn()
	{
		Game.Launch(0);
		AudioSource music = Game.Find("SoundManager").GetComponent<AudioSource>();
		// soundOnBtn mutes both the music and the player flag and swaps which button is active.
		// soundOffBtn undoes both.
		Game.Tap("soundOnBtn");
		Assert.True(music.mute && GamePlayer.isMute && Game.Active("soundOffBtn") && !Game.Active("soundOnBtn"));
		Game.Tap("soundOffBtn");
		Assert.False(music.mute || GamePlayer.isMute || Game.Active("soundOffBtn"));
		// Leaves the game muted before moving on, so the dropdown at level 5 must show
		// soundOffBtn. This shows the mute state carries across levels.
		Game.Tap("soundOnBtn");
		Go("playbtn", 1);
		Go("girl1Btn", 2);
		Go("dressUpBtn", 5);
		Game.Tap("menuBtn");
		Assert.True(Game.Active("soundOffBtn") && Game.Enabled("soundOffBtn") && !Game.Active("soundOnBtn"));
		Game.Tap("soundOffBtn");
		Assert.False(music.mute || GamePlayer.isMute);
		Assert.True(Game.Active("soundOnBtn") && Game.Enabled("soundOnBtn") && !Game.Active("soundOffBtn"));
	}

	[Fact]
	public void MovingBetweenLevels()
	{
		// Build indices: 0 main menu, 1 characters, 2 categories, 3 spa, 4 makeup, 5 dress up.
		// Levels 3 and 4 are left with Launch(2) instead of a tap.
		Game.Launch(0);
		Go("playbtn", 1);
		Go("backBtn", 0);
		Go("playbtn", 1);
		Go("girl1Btn", 2);
		Go("backBtn", 1);
		Go("girl1Btn", 2);
		Go("spaBtn", 3);
		Game.Launch(2);
		Go("makeUpBtn", 4);
		Game.Launch(2);
		Go("dressUpBtn", 5);
		// nextBtn shows the bottom bar, whose replayBtn leads back to the category level.
		Game.Tap("nextBtn");
		Go("replayBtn", 2);
		Go("dressUpBtn", 5);
		Game.Tap("menuBtn");
		Go("menuHomeBtn", 0);
		Game.ToDressUp();
		Game.Tap("menuBtn");
		Go("backBtn", 0);
		Game.ToDressUp();
		Go("homeBtn", 0);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Game.Launch(0);
		Game.Tap("rateUsBtn");
		Assert.Contains("Browser opens http://play.google.com/store/apps/details?id=com.game.browngirlbeautymakeupsalon", Game.Log);
	}

	[Fact]
	public void RewardedVideoGivesFiveCoins()
	{
		// The first tap only logs no play. The second plays one rewarded video and adds 5 coins to
		// whatever the balance was.
		Game.Launch(0);
		Game.Tap("videoBtn");
		Assert.DoesNotContain("rewarded video played", Game.Log);
		long coins = GamePlayer.Instance.getTotalCoins();
		Game.Tap("videoBtn");
		Assert.Equal(1, Game.Count("Chartboost rewarded video played"));
		Assert.Equal(coins + 5, GamePlayer.Instance.getTotalCoins());
	}

	[Fact]
	public void InterstitialsUntilAdsAreRemoved()
	{
		// boughtNothing keeps ads on. Reaching level 1 shows one interstitial of each kind for the
		// character screen and one for the daily bonus, 2 of each.
		Game.Launch(0, boughtNothing: true);
		Go("playbtn", 1);
		// The character screen and the daily bonus each show one, and load the next.
		Assert.Equal(2, Game.Count("AdMob interstitial shown"));
		Assert.Equal(2, Game.Count("Chartboost interstitial shown"));
		Game.Tap("toolBarShopBtn");
		Assert.Equal(3, Game.Count("AdMob interstitial shown"));
		// Paying for UnlockAll also removes ads, so closing the shop afterwards shows none, and
		// both counts stay at 3.
		Market.Pays = true;
		Game.Tap("barUnlockAllBtn");
		Game.Tap("barCloseBtn");
		Assert.Equal(3, Game.Count("AdMob interstitial shown"));
		Assert.Equal(3, Game.Count("Chartboost interstitial shown"));
	}

	[Fact]
	public void LanguageFollowsTheDevice()
	{
		OnDevice("es-ES", "Spanish (Spain)");
	}

	[Fact]
	public void ChoosingACharacter()
	{
		// The button colliders start at size 0 and reach their full sizes after the 1.25 s grow.
		// lock4 is hidden because a launch without boughtNothing keeps character 4 bought.
		Game.Launch(1);
		Assert.Equal(0f, Box("girl2Btn").x);
		Game.Wait(1.25f);
		Assert.Equal(3.52f, Box("girl1Btn").y, 3);
		Assert.Equal(1.62f, Box("girl2Btn").x, 3);
		Assert.Equal(5.92f, Box("girl3Btn").y, 3);
		Assert.Equal(1.20f, Box("girl4Btn").x, 3);
		Assert.False(Game.Active("lock4"));
		// Set just before choosing, to show that choosing a character resets the lipstick to none.
		GameManager.currentLipstickType = GameManager.Lipstick.lipstick3;
		Go("girl4Btn", 2);
		Assert.Equal(GamePlayer.GameCharacters.fourthCharacter, GamePlayer.Instance.getPlayer());
		Assert.Equal(GameManager.Lipstick.none, GameManager.currentLipstickType);
	}

	[Fact]
	public void CharacterLocksLiftWhenBought()
	{
		// In the unpaid case the stub market logs "not paid" and the lock stays. Once Pays is set,
		// only lock3 lifts, and lock4 stays.
		Game.Launch(1, boughtNothing: true);
		Assert.True(Game.Active("lock3") && Game.Active("lock4"));
		Assert.False(Game.Enabled("girl3Btn") || Game.Enabled("girl4Btn"));
		Game.Tap("lock3");
		Assert.Contains("Market: com.example.boydressup.character3 not paid", Game.Log);
		Assert.True(Game.Active("lock3"));
		Assert.False(GamePlayer.Instance.isCharacter3Unlocked());
		Market.Pays = true;
		Game.Tap("lock3");
		Assert.False(Game.Active("lock3"));
		Assert.True(Game.Enabled("girl3Btn"));
		Assert.True(Game.Active("lock4"));
	}

	[Fact]
	public void DailyBonusClaimAndClose()
	{
		// The first bonus offers day 1 only, with later days covered. Claiming it adds 20 coins
		// (100 to 120) and disables the day-1 button. Closing removes both the bonus and the
		// toolbar.
		Game.Launch(1);
		Assert.True(Game.Active("DailyBonus(Clone)"));
		Assert.True(Game.Enabled("day1Btn") && !Game.Active("day1Cover"));
		Assert.True(!Game.Enabled("day2Btn") && Game.Active("day2Cover"));
		Assert.Equal("100", Game.Text("totalCoins"));
		Game.Tap("day1Btn");
		Assert.Equal("120", Game.Text("totalCoins"));
		Assert.False(Game.Enabled("day1Btn"));
		Game.Tap("closeBonusBtn");
		Assert.False(Game.Active("DailyBonus(Clone)") || Game.Active("ToolBarPopUp(Clone)"));
	}

	[Fact]
	public void CategoryScreenShowsTheModel()
	{
		Game.Launch(1);
		Go("girl2Btn", 2);
		// The category buttons start transparent and show the chosen model, "model2" for girl2Btn,
		// once faded in by 0.5 s.
		Assert.Equal(0f, Game.Sprite("spaBtn").color.a);
		Game.Wait(0.5f);
		foreach (string button in new[] { "dressUpBtn", "spaBtn", "makeUpBtn" }) {
			Assert.Equal("model2", Game.Sprite(button).spriteName);
			Assert.True(Game.Sprite(button).color.a >= 1f);
		}
		Assert.Equal(0.36f, Position("frame_Spa").y, 3);
		Assert.Equal(-2.39f, Position("frame_Makeup").y, 3);
		Assert.Equal(-2.38f, Position("frame_Dressup").y, 3);
	}

	[Fact]
	public void DressUpOpensOnTheModel()
	{
		Game.Launch(1);
		Go("girl3Btn", 2);
		// Set after girl3Btn and before entering, because choosing a character resets the
		// lipstick. Dress up then shows them as blusher_2 and mouth_5.
		GameManager.currentBlushType = GameManager.Blush.desertRose;
		GameManager.currentLipstickType = GameManager.Lipstick.lipstick5;
		Go("dressUpBtn", 5);
		Assert.Equal("model-3", Game.Sprite("characterImage").spriteName);
		Assert.Equal("hair1", Game.Sprite("hair").spriteName);
		Assert.Equal("d3", Game.Sprite("dress").spriteName);
		Assert.Equal("earings5", Game.Sprite("earings").spriteName);
		Assert.Equal("blusher_2", Game.Sprite("blusher").spriteName);
		Assert.Equal("mouth_5", Game.Sprite("lipsImage").spriteName);
		Assert.True(Game.Active("blusher") && !Game.Active("eyeliner"));
		Assert.Equal("100", Game.Text("totalCoins"));
		Assert.Equal(0f, Game.Find("menuDropDown").transform.localScale.y);
		Assert.False(Game.Active("menuHomeBtn"));
	}

	[Fact]
	public void CategoryOpensItsItems()
	{
		// Without purchases, items 1 to 3 are free, so lock3 is gone and lock4 stays. In the hair
		// category only five items show, and item 4 is free there, so lock4 goes and lock5
		// remains.
		Game.ToDressUp(boughtNothing: true);
		Game.Tap("dressBtn");
		for (int i = 1; i <= 10; i++) {
			Assert.Equal("iconDress" + i, Game.Sprite("obj" + i).spriteName);
		}
		Assert.True(!Game.Active("lock3") && Game.Enabled("obj3"));
		Assert.True(Game.Active("lock4") && !Game.Enabled("obj4"));
		Game.Tap("hairBtn");
		Assert.True(Game.Active("obj5") && !Game.Active("obj6"));
		Assert.True(!Game.Active("lock4") && Game.Active("lock5"));
		Game.Tap("petsBtn");
		Assert.Same(Game.Component<DressUp>().dressUp3Collection, Game.Sprite("obj1").Collection);
	}

	[Fact]
	public void ChoosingAnItemPutsItOn()
	{
		Game.ToDressUp();
		Game.Tap("shoesBtn");
		// Clears first so the chosen shoes are visible change, then obj2 gives shoes2. The items
		// popUp slides up to y = 9.36 once an item is chosen.
		Game.Tap("clearBtn");
		Game.Tap("shoesBtn");
		Game.Tap("obj2");
		Assert.Equal("shoes2", Game.Sprite("shoes").spriteName);
		Assert.Equal(1f, Game.Sprite("shoes").color.a);
		Assert.Equal(GameManager.Shoes.black, GameManager.currentshoesType);
		Assert.Equal(9.36f, Position("popUp").y, 3);
	}

	[Fact]
	public void UnlockingAnItemForFiftyCoins()
	{
		// Unlocking an item costs 50. Cancel slides the popup up to y = 9.36 with no charge, the
		// next lock tap brings it back to 0, and yes takes 100 to 50 and then 50 to 0.
		Game.ToDressUp(boughtNothing: true);
		Game.Tap("dressBtn");
		Game.Tap("lock4");
		Assert.True(Game.Active("UnlockItemsPopUp"));
		Game.Tap("cancelBtnBar");
		Assert.Equal(9.36f, Position("UnlockItemsPopUp").y, 3);
		Assert.Equal("100", Game.Text("totalCoins"));
		Game.Tap("lock4");
		Assert.Equal(0f, Position("UnlockItemsPopUp").y, 3);
		Game.Tap("yesBtnBar");
		Assert.Equal("50", Game.Text("totalCoins"));
		Assert.True(!Game.Active("lock4") && Game.Enabled("obj4"));
		Game.Tap("hairBtn");
		Game.Tap("dressBtn");
		Assert.False(Game.Active("lock4"));
		Game.Tap("lock5");
		Game.Tap("yesBtnBar");
		Assert.Equal("0", Game.Text("totalCoins"));
		Assert.False(Game.Active("lock5"));
		// At 0 coins a third unlock is refused: the lock stays and the not-enough popup appears.
		// Its OK button destroys the popup rather than hiding it.
		Game.Tap("lock6");
		Game.Tap("yesBtnBar");
		Assert.True(Game.Active("notEnoughCoinsPopUP") && Game.Active("lock6"));
		Game.Tap("notEnoughCoinsOkBtn");
		Assert.Empty(Host.FindAll("notEnoughCoinsPopUP"));
	}

	[Fact]
	public void ClearingAndResetting()
	{
		Game.ToDressUp();
		Game.Tap("shoesBtn");
		Game.Tap("obj2");
		// Clearing shoes hides the sprite and sets the shoes type to none. Clearing earrings
		// leaves the sprite visible and sets it to earings4.
		Game.Tap("clearBtn");
		Assert.Equal(0f, Game.Sprite("shoes").color.a);
		Assert.Equal(GameManager.Shoes.none, GameManager.currentshoesType);
		Game.Tap("earingsBtn");
		Game.Tap("obj3");
		Game.Tap("clearBtn");
		Assert.Equal("earings4", Game.Sprite("earings").spriteName);
		Game.Tap("menuBtn");
		// Reset hides the shoes layer but keeps hair, dress and earrings, with earrings back at
		// earings1.
		Game.Tap("resetBtn");
		Assert.False(Game.Active("shoesLayer"));
		Assert.True(Game.Active("hairLayer") && Game.Active("dressLayer") && Game.Active("earingsLayer"));
		Assert.Equal("earings1", Game.Sprite("earings").spriteName);
	}

	[Fact]
	public void DropDownMenuOpensAndCloses()
	{
		Game.ToDressUp();
		string[] controls = { "menuHomeBtn", "backBtn", "resetBtn", "moreGamesBtn" };
		// The dropdown toggles its y scale between 0 and 1. When collapsed, all six controls, the
		// sound buttons included, are both inactive and disabled.
		Game.Tap("menuBtn");
		Assert.Equal(1f, Game.Find("menuDropDown").transform.localScale.y);
		Assert.All(controls, c => Assert.True(Game.Active(c) && Game.Enabled(c)));
		Game.Tap("menuBtn");
		Assert.Equal(0f, Game.Find("menuDropDown").transform.localScale.y);
		Assert.All(controls.Concat(new[] { "soundOnBtn", "soundOffBtn" }), c => Assert.False(Game.Active(c) || Game.Enabled(c)));
	}

	[Fact]
	public void BackgroundCyclesWithAnAdOnTheFifth()
	{
		Game.ToDressUp(boughtNothing: true);
		int ads = Game.Count("AdMob interstitial shown");
		// Each of the five taps steps bg1 to bg5, and only the fifth shows an interstitial. A
		// sixth tap wraps back to bg1.
		for (int i = 1; i <= 5; i++) {
			Assert.Equal(ads, Game.Count("AdMob interstitial shown"));
			Game.Tap("bgBtn");
			Assert.Equal("bg" + i, Game.Sprite("bg").spriteName);
		}
		Assert.Equal(ads + 1, Game.Count("AdMob interstitial shown"));
		Game.Tap("bgBtn");
		Assert.Equal("bg1", Game.Sprite("bg").spriteName);
	}

	[Fact]
	public void Screenshot()
	{
		Game.ToDressUp();
		Game.Tap("cameraBtn");
		Assert.False(Game.Active("UI_Elements") || Game.Active("ToolBarPopUp(Clone)"));
		// Takes the single log line starting "Success : " and drops those 10 characters to get the
		// saved picture's path.
		string picture = Game.Log.Split('\n').Single(l => l.StartsWith("Success : ")).Substring(10).Trim();
		Assert.True(File.Exists(picture));
		Assert.False(BgSoundController.Instance.clappingSound.isPlaying);
		// The clapping and particles start about 1 s after the shot. The UI and toolbar stay
		// hidden until roughly 3 s have passed.
		Game.Wait(1f);
		Assert.True(BgSoundController.Instance.clappingSound.isPlaying);
		Assert.True(Game.Find("snapShotParticles").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(Game.Active("UI_Elements"));
		Game.Wait(2f);
		Assert.True(Game.Active("UI_Elements") && Game.Active("ToolBarPopUp(Clone)"));
	}

	[Fact]
	public void NextBringsTheBottomBar()
	{
		Game.ToDressUp();
		// The bottom buttons grow from 0 to 0.75 by 0.72 within 1 s. nextBtn then hides the scroll
		// and top bars and raises the bottom bar to y = 5.34.
		Assert.Equal(0f, Box("musicBtn").x);
		Game.Wait(1f);
		foreach (string button in new[] { "musicBtn", "homeBtn", "replayBtn" }) {
			Assert.Equal(0.75f, Box(button).x, 3);
			Assert.Equal(0.72f, Box(button).y, 3);
		}
		Game.Tap("nextBtn");
		Assert.False(Game.Active("ScrollBar") || Game.Active("TopBar"));
		Assert.Equal(5.34f, Position("BottomBar").y, 3);
	}

	[Fact]
	public void CoinShop()
	{
		Game.ToDressUp();
		// buyCoinsBg opens the BuyCoinsPopUp prefab. A paid 400-coin pack takes the launch's 100
		// coins to 500, and the back button destroys the popup.
		Game.Tap("buyCoinsBg");
		Assert.True(Game.Active("BuyCoinsPopUp(Clone)"));
		Market.Pays = true;
		Game.Tap("shop400CoinsBtn");
		Assert.Equal(500, GamePlayer.Instance.getTotalCoins());
		Game.Tap("shopBackBtn");
		Assert.Empty(Host.FindAll("BuyCoinsPopUp(Clone)"));
		Game.Tap("barCloseBtn");
		Assert.False(Game.Active("buyUI"));
		Game.Tap("toolBarShopBtn");
		Assert.True(Game.Active("buyUI"));
	}

	[Fact]
	public void ToolBarShowsTheCoins()
	{
		Game.ToDressUp();
		Assert.Equal("100", Game.Text("totalCoins"));
		GamePlayer.Instance.addCoins(30);
		// Adding coins does not update the text by itself; the toolbar shows 130 only after
		// updateToolBarCoins.
		Game.Component<ToolBarController>().updateToolBarCoins();
		Assert.Equal("130", Game.Text("totalCoins"));
	}

	[Fact]
	public void SoundEffectsAndTheSoundObject()
	{
		Game.Launch(0);
		BgSoundController sounds = BgSoundController.Instance;
		// Each effect plays on its own source, so playing eye lash leaves eye liner silent.
		BgSoundController.playSoundEffect(BgSoundController.mySounds.keyeLash);
		Assert.True(sounds.eyeLashSound.isPlaying);
		Assert.False(sounds.eyeLinerSound.isPlaying);
		BgSoundController.stopSoundEffect(BgSoundController.mySounds.keyeLash);
		Assert.False(sounds.eyeLashSound.isPlaying);
		Go("playbtn", 1);
		Go("backBtn", 0);
		// Going to level 1 and back keeps the same BgSoundController and a single SoundManager
		// object, so the sound object is not rebuilt on each visit to the menu.
		Assert.Same(sounds, BgSoundController.Instance);
		Assert.Single(Host.FindAll("SoundManager"));
	}

	[Fact]
	public void DecorationEffects()
	{
		Game.Launch(0);
		Assert.Equal(0.99f, Game.Find("arrow").transform.localScale.x, 3);
		Assert.Equal(-0.2f, Position("downArrow").y, 3);
		Assert.Equal(-14995f, Game.Find("sun").transform.eulerAngles.z, 3);
		Assert.Equal(0f, Game.Sprite("star").color.a);
		bool shown = false;
		// The star's blink reaches full alpha at some frame within 25, so the loop stops at the
		// first frame where it does.
		for (int i = 0; i < 25 && !shown; i++) {
			Game.Wait(Host.FrameSeconds);
			shown = Game.Sprite("star").color.a == 1f;
		}
		Assert.True(shown);
		Game.Wait(2.2f);
		Assert.Equal(-5f, Game.Find("soundBtns").transform.eulerAngles.z, 3);
		Assert.Equal(1.1f, Game.Find("playbtn").transform.localScale.x, 3);
	}

	[Fact]
	public void LocalizedTextFollowsTheLanguage()
	{
		Game.Launch(0);
		Text text = Game.Find("playText").GetComponent<Text>();
		Assert.Equal("Play", text.text);
		// Swapping the table updates already-shown text without reloading the level.
		LanguageManager.Instance.ChangeLanguage(new Dictionary<string, string> { { "PLAY", "Jugar" } });
		Assert.Equal("Jugar", text.text);
	}

	[Fact]
	public void PlayerState()
	{
		Game.Launch(0);
		GamePlayer player = GamePlayer.Instance;
		Assert.Equal(100, player.getTotalCoins());
		// A first launch starts with 100 coins and every purchase flag set. Deducting 200 from 125
		// floors the balance at 0 and saves 0 under "coins".
		Assert.True(player.isAllItemsUnlocked() && player.isCharacter3Unlocked() && player.isCharacter4Unlocked() && player.isAdsRemoved());
		player.addCoins(25);
		Assert.Equal(125, player.getTotalCoins());
		player.deductCoins(200);
		Assert.Equal(0, player.getTotalCoins());
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		player.addCoins(40);
		// Clears the purchase flags before relaunching, so the 40 coins survive while character 3
		// reads as locked.
		Scenes.BoughtNothing();
		Game.Launch(0, relaunch: true);
		Assert.Equal(40, GamePlayer.Instance.getTotalCoins());
		Assert.False(GamePlayer.Instance.isCharacter3Unlocked());
	}

	[Fact]
	public void CacheBuildsEachValueOnce()
	{
		int built = 0;
		// built counts the creator's calls. Asking for "hair" twice and "dress" once must make
		// exactly 2 values.
		ThreadSafeStore<string, object> store = new ThreadSafeStore<string, object>(key => { built++; return new object(); });
		object value = store.Get("hair");
		Assert.Same(value, store.Get("hair"));
		Assert.NotSame(value, store.Get("dress"));
		Assert.Equal(2, built);
	}
}
