// The levels and prefabs as the scenes in Unity hold them: the objects, components and inspector
// fields that the scripts find by name or read. The art is a blank placeholder.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// One empty sprite collection shared by every sprite that Sprite makes. The DressUp
	/// component's collections are separate new instances, so a test can tell by reference which
	/// collection a sprite was switched to, as CategoryOpensItsItems does for dressUp3Collection.
	/// </summary>
	static readonly tk2dSpriteCollectionData art = new tk2dSpriteCollectionData();

	/// <summary>
	/// Levels are keyed by build index and prefabs by resource path. Each value is a delegate that
	/// builds new objects every time it runs, so nothing is shared between two loads of the same
	/// level or two copies of a prefab.
	/// </summary>
	public static void Register()
	{
		Host.levels[0] = MainMenuLevel;
		Host.levels[1] = CharacterSelectionLevel;
		Host.levels[2] = CategoryLevel;
		Host.levels[5] = DressUpLevel;
		Host.prefabs["Prefabs/DailyBonus"] = DailyBonusPrefab;
		Host.prefabs["Prefabs/ToolBarPopUp"] = ToolBarPrefab;
		// The root keeps the resource name, while the inner sprite carries the name the tests look
		// for, such as UnlockItemsPopUp. The buttons hang under that inner sprite, so moving or
		// hiding it takes them along.
		Host.prefabs["Prefabs/unlockItemsPopUp"] = () => Popup("unlockItemsPopUp", "UnlockItemsPopUp", "yesBtnBar", "cancelBtnBar");
		Host.prefabs["Prefabs/notEnoughCoinsPopUP"] = () => Popup("notEnoughCoinsPopUP", "notEnoughCoinsPopUP", "notEnoughCoinsOkBtn");
		Host.prefabs["Prefabs/BuyCoinsPopUp"] = BuyCoinsPrefab;
	}

	/// <summary>
	/// After the launch, as a player who has bought nothing: the purchase flags that the first launch's
	/// debug defaults set (unlock all, characters 3 and 4, ads removed) go back to 0.
	/// </summary>
	public static void BoughtNothing()
	{
		// Reading Instance first makes sure the player object and its first-launch defaults exist
		// before the flags are written. This way the zeros below are the last values set for these
		// keys.
		_ = GamePlayer.Instance;
		foreach (string key in new[] { "unlockAll", "character3", "character4", "removeAds" }) {
			PlayerPrefs.SetInt(key, 0);
		}
	}

	/// <summary>
	/// A null parent leaves the object at the scene root. Otherwise it is attached through
	/// transform.parent, so it moves, scales and hides with its parent.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) {
			obj.transform.parent = parent.transform;
		}
		return obj;
	}

	static GameObject Sprite(string name, GameObject parent = null)
	{
		GameObject obj = Obj(name, parent);
		// Every sprite draws from the shared blank collection. Levels that need a different
		// collection set it later on the component that owns it.
		obj.AddComponent<tk2dSprite>().Collection = art;
		return obj;
	}

	/// <summary>
	/// The BoxCollider gives a tap something to hit. action names the method reached on target, and
	/// value is the argument passed with it, null when the method takes none. Lock and item buttons
	/// share one target and tell themselves apart only by this value.
	/// </summary>
	static GameObject Button(string name, GameObject target, string action, object value = null, GameObject parent = null)
	{
		GameObject obj = Sprite(name, parent);
		obj.AddComponent<BoxCollider>();
		tk2dButton button = obj.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.ActionUp = action;
		button.messageValue = value;
		return obj;
	}

	// Child 0 shows while the sound is on and mutes it; child 1 shows while muted.
	static GameObject SoundButtons(GameObject target, GameObject parent)
	{
		GameObject buttons = Obj("soundBtns", parent);
		// The creation order fixes the child indexes. DressUpLevel reads GetChild(0) and
		// GetChild(1) into controlButtons, so swapping these two lines would swap the on and off
		// buttons there.
		Button("soundOnBtn", target, "onUnMuteBtnClicked", null, buttons);
		Button("soundOffBtn", target, "onMuteBtnClicked", null, buttons);
		return buttons;
	}

	static void MainMenuLevel()
	{
		GameObject menuObject = Obj("MainMenu");
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		// The sound buttons sit at the root but send their messages to the MainMenu object, which
		// also gets the rate-us button.
		menu.soundBtns = SoundButtons(menuObject, null);
		menu.rateUsBtn = Button("rateUsBtn", menuObject, "onClickedRateUsBtn");
		GameObject soundManager = Obj("SoundManager");
		// This first AudioSource stays the one that GetComponent returns on SoundManager, which
		// the tests treat as the music source.
		soundManager.AddComponent<AudioSource>();
		BgSoundController sounds = soundManager.AddComponent<BgSoundController>();
		// Every public AudioSource field of BgSoundController gets its own extra source on the
		// same object, so playing one effect never touches another. Because fields are found by
		// type, a new AudioSource field is filled with no change here.
		foreach (FieldInfo effect in typeof(BgSoundController).GetFields().Where(f => f.FieldType == typeof(AudioSource))) {
			effect.SetValue(sounds, soundManager.AddComponent<AudioSource>());
		}
		Sprite("title");
		Button("playbtn", menuObject, "onPlayBtnClicked");
		Button("moreGamesBtn", menuObject, "onMoreGamesBtnClicked");
		Button("videoBtn", menuObject, "chartboostAdsBtn");
		// The decorative sprites only carry effect components. DecorationEffects reads their
		// scale, position, angle and alpha after a few frames.
		Sprite("arrow").AddComponent<ArrowEffect>();
		Sprite("star").AddComponent<BlinkEffect>();
		Sprite("downArrow").AddComponent<DownArrowEffect>();
		Sprite("sun").AddComponent<Rotation>();
		GameObject playText = Obj("playText");
		playText.AddComponent<Text>();
		playText.AddComponent<LocalizedText>().localizedKey = "PLAY";
		// The one-key table is loaded after LocalizedText exists, so "PLAY" resolves to "Play".
		// LocalizedTextFollowsTheLanguage later swaps in another table and expects the text to
		// follow.
		LanguageManager.Instance.ChangeLanguage(new Dictionary<string, string> { { "PLAY", "Play" } });
	}

	static void CharacterSelectionLevel()
	{
		GameObject selection = Obj("CharacterSelection");
		selection.AddComponent<CharacterSelection>();
		string[] order = { "first", "second", "third", "fourth" };
		// The index gives the button name and the order word gives the action. For example, i = 2
		// builds "girl3Btn", which sends "thirdCharacterSelectionCB" to the CharacterSelection
		// object.
		GameObject[] girls = order.Select((o, i) => Button("girl" + (i + 1) + "Btn", selection, o + "CharacterSelectionCB")).ToArray();
		Button("backBtn", selection, "onBackBtnClicked");
		GameObject shop = Obj("Shop");
		shop.AddComponent<ShopController>();
		BuyCharacter buyCharacter = Obj("BuyCharacter").AddComponent<BuyCharacter>();
		// The values 6 and 7 are the Character3 and Character4 item numbers that Shop assigns as i
		// + 1. Locks and charactersBtns pair up by index: lock3 goes with girl3Btn, and lock4 with
		// girl4Btn.
		buyCharacter.locks = new[] { Button("lock3", shop, "onBuyItem", 6), Button("lock4", shop, "onBuyItem", 7) };
		buyCharacter.charactersBtns = new[] { girls[2], girls[3] };
	}

	static void CategoryLevel()
	{
		GameObject select = Obj("Select");
		select.AddComponent<Select>();
		Button("dressUpBtn", select, "onDressUpBtnClicked");
		Button("spaBtn", select, "onSpaBtnClicked");
		Button("makeUpBtn", select, "onMakeUpBtnClicked");
		Sprite("frame_Makeup");
		Sprite("frame_Spa");
		Sprite("frame_Dressup");
		Button("backBtn", select, "onBackBtnClicked");
	}

	static void DressUpLevel()
	{
		GameObject d = Obj("DressUp");
		DressUp dressUp = d.AddComponent<DressUp>();
		// Five distinct collections, none of them the shared art, so an assertion by reference
		// shows which one a category switched its icons to.
		dressUp.dressUp3Collection = new tk2dSpriteCollectionData();
		dressUp.dressUpCollection = new tk2dSpriteCollectionData();
		dressUp.dressUpNewCollection = new tk2dSpriteCollectionData();
		dressUp.bgChangeCollection = new tk2dSpriteCollectionData();
		dressUp.MainMenuCollection = new tk2dSpriteCollectionData();
		Sprite("bg");
		GameObject model = Sprite("characterImage");
		// Layer groups in DressupCategory order; brecelete and Glasses hold no sprite.
		string[] layers = { "hair", "shoes", "dress", "earings", "tiara", "veil", "Hats", "brecelete", "Glasses", "Pets" };
		// This array is index-aligned with layers. A null entry leaves that layer group empty, and
		// the Hats group holds a sprite named beard while Pets holds one named pet.
		string[] layerSprites = { "hair", "shoes", "dress", "earings", "tiara", "veil", "beard", null, null, "pet" };
		// The layer groups are children of characterImage, and accessories[i] is the group for
		// layers[i]. Reset and clear can then hide a whole group, such as shoesLayer, at once.
		dressUp.accessories = layers.Select(l => Obj(l + "Layer", model)).ToArray();
		for (int i = 0; i < layers.Length; i++) {
			if (layerSprites[i] != null) {
				Sprite(layerSprites[i], dressUp.accessories[i]);
			}
		}
		// The makeup sprites hang directly under the model rather than under a layer group, in the
		// order of makeupItems.
		dressUp.makeupItems = new[] { "blusher", "eyeliner", "eyelash", "eyes", "eyeShadow", "lipsImage" }.Select(n => Sprite(n, model)).ToArray();

		GameObject ui = dressUp.uiElements = Obj("UI_Elements");
		GameObject popUp = Obj("popUp", ui);
		GameObject content = Obj("Content1", popUp);
		dressUp.mainItems = new GameObject[10];
		dressUp.locks = new GameObject[10];
		// The slot numbers run from 1 while the arrays are 0-based. For example, i = 4 makes
		// slot4, stored at index 3, holding obj4 and lock4, and both buttons send 4 to DressUp.
		for (int i = 1; i <= 10; i++) {
			dressUp.mainItems[i - 1] = Obj("slot" + i, content);
			Button("obj" + i, d, "populateSubCatItems", i, dressUp.mainItems[i - 1]);
			dressUp.locks[i - 1] = Button("lock" + i, d, "onLockBtnClicked", i, dressUp.mainItems[i - 1]);
		}
		Button("clearBtn", d, "clearBtn", null, popUp);

		GameObject menu = Sprite("menuDropDown", ui);
		dressUp.soundBtns = SoundButtons(d, menu);
		// Two sound children first, then home, back, reset and more games; all six sit under
		// menuDropDown. DropDownMenuOpensAndCloses checks them by name after the dropdown's scale
		// toggles.
		dressUp.controlButtons = new[] {
			dressUp.soundBtns.transform.GetChild(0).gameObject,
			dressUp.soundBtns.transform.GetChild(1).gameObject,
			Button("menuHomeBtn", d, "onHomeBtnClicked", null, menu),
			Button("backBtn", d, "onBackBtnClicked", null, menu),
			Button("resetBtn", d, "onResetBtnClicked", null, menu),
			Button("moreGamesBtn", d, "onMoreGamesBtnClicked", null, menu)
		};
		// menuBtn hangs under UI_Elements rather than the dropdown, so it stays reachable while
		// the dropdown is collapsed.
		Button("menuBtn", d, "controlBtn", null, ui);

		GameObject scrollBar = Obj("ScrollBar", ui);
		string[] categories = { "hairBtn", "shoesBtn", "dressBtn", "earingsBtn", "tiaraBtn", "veilBtn", "hatsBtn" };
		for (int i = 0; i < categories.Length; i++) {
			// Each category sends its layer index plus 1. For example, veilBtn at i = 5 sends 6,
			// and petsBtn sends 10 for Pets at index 9. Values 8 and 9 (brecelete, Glasses) get no
			// button.
			Button(categories[i], d, "populateMainCatItems", i + 1, scrollBar);
		}
		Button("petsBtn", d, "populateMainCatItems", 10, scrollBar);
		GameObject topBar = Obj("TopBar", ui);
		Button("bgBtn", d, "onBgChangeBtnClicked", null, topBar);
		Button("cameraBtn", d, "onSceenShotBtnClicked", null, topBar);
		Button("nextBtn", d, "onNextBtnClicked", null, topBar);
		GameObject bottomBar = Obj("BottomBar", ui);
		// musicBtn gets a collider but no tk2dButton, so a tap on it reaches no action.
		Sprite("musicBtn", bottomBar).AddComponent<BoxCollider>();
		Button("homeBtn", d, "onFinalSceneHomeBtnClicked", null, bottomBar);
		Button("replayBtn", d, "onReplayBtnClicked", null, bottomBar);
		Button("finalMoreGamesBtn", d, "onFinalSceneMoreGamesBtnClicked", null, bottomBar);
		// The bar starts off screen at y = -10. NextBringsTheBottomBar expects it at y = 5.34
		// after nextBtn is tapped.
		bottomBar.transform.position = new Vector3(0, -10, 0);

		GameObject camera = Obj("tk2dCamera");
		camera.AddComponent<tk2dCamera>();
		camera.AddComponent<Camera>();
		// The camera carries both capture components. Screenshot finds the saved path in the log
		// and finds snapShotParticles by name.
		camera.AddComponent<CaptureAndSave>();
		camera.AddComponent<CaptureAndSaveScreenShot>();
		Obj("snapShotParticles").AddComponent<ParticleSystem>();
	}

	static GameObject ToolBarPrefab()
	{
		GameObject bar = Obj("ToolBarPopUp");
		ToolBarController toolBar = bar.AddComponent<ToolBarController>();
		// totalCoins is the text mesh the tests read as the balance, for example "100" after
		// launch.
		toolBar.coins = Obj("totalCoins", bar);
		toolBar.coins.AddComponent<tk2dTextMesh>();
		Sprite("buyCoinsBg", bar);
		Button("toolBarShopBtn", bar, "showBuyCoins", null, bar);
		// With prefix "bar", Shop names the buttons barUnlockAllBtn, barRestoreBtn and so on.
		// barCloseBtn is then put inside buyUI, so hiding buyUI hides the close button too, and
		// toolBarShopBtn stays outside to show it again.
		toolBar.buyCoins = Shop("buyUI", "bar", bar);
		Button("barCloseBtn", bar, "hideBuyCoins", null, toolBar.buyCoins);
		return bar;
	}

	// A ShopController with a button for each item number 1 to 7 and a restore button.
	static GameObject Shop(string name, string prefix, GameObject parent)
	{
		GameObject shop = Obj(name, parent);
		shop.AddComponent<ShopController>();
		string[] items = { "200Coins", "400Coins", "700Coins", "1000Coins", "UnlockAll", "Character3", "Character4" };
		for (int i = 0; i < items.Length; i++) {
			// Item numbers run from 1 to 7 in this order. For example, "400Coins" at i = 1 sends
			// 2, and "Character4" sends 7, the same number the character lock on level 1 sends.
			Button(prefix + items[i] + "Btn", shop, "onBuyItem", i + 1, shop);
		}
		Button(prefix + "RestoreBtn", shop, "onRestoreBtnClicked", null, shop);
		return shop;
	}

	static GameObject BuyCoinsPrefab()
	{
		// With prefix "shop", the buttons become shop200CoinsBtn through shopRestoreBtn, on a
		// root-level object that its back button targets.
		GameObject shop = Shop("BuyCoinsPopUp", "shop", null);
		Button("shopBackBtn", shop, "onBackBtnClicked", null, shop);
		return shop;
	}

	// Seven days, each with its button (child 0) and its cover (child 1).
	static GameObject DailyBonusPrefab()
	{
		GameObject popup = Obj("DailyBonus");
		DailyBonus bonus = popup.AddComponent<DailyBonus>();
		bonus.items = new GameObject[7];
		for (int day = 1; day <= 7; day++) {
			bonus.items[day - 1] = Sprite("day" + day, popup);
			// Each day's button sends its day number, 1 to 7, to DailyBonus. The button and cover
			// are made in this order so they land as children 0 and 1.
			Button("day" + day + "Btn", popup, "getDailyBonus", day, bonus.items[day - 1]);
			Sprite("day" + day + "Cover", bonus.items[day - 1]);
		}
		Button("closeBonusBtn", popup, "onCloseBtnClicked", null, popup);
		return popup;
	}

	static GameObject Popup(string prefabName, string popupName, params string[] buttons)
	{
		GameObject root = Obj(prefabName);
		GameObject popup = Sprite(popupName, root);
		foreach (string button in buttons) {
			Sprite(button, popup);
		}
		return root;
	}
}
