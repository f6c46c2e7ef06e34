/*
 * Holds the game's global state: static enums and fields for the current scene and the item chosen
 * in each makeup and dressup category, plus a lazily built singleton carrying session flags and
 * counters. First access to Instance picks the I2 localization language from the device language,
 * loads an AdMob interstitial, hooks the Chartboost rewarded-video reward and caches a Chartboost
 * interstitial. showAds displays both interstitials unless GamePlayer reports ads removed, then
 * reloads them.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class GameManager
{
	/// <summary>
	/// Values start at 1, so hair through Pets run 1–10 and match kDressupMainCategories; an
	/// unassigned field of this type holds 0, which names no member.
	/// </summary>
	public enum DressupCategory
	{
		hair = 1,
		shoes,
		dress,
		earings,
		tiara,
		veil,
        Hats,
        brecelete,
        Glasses,
        Pets,
		
	}
	/// <summary>
	/// Runs 1–6 (blush to lipstick), matching kMakeupMainCategories; 0 is not a member.
	/// </summary>
	public enum MakeupCategory
	{
		blush = 1,
		eyeLash,
		eyeLiner,
		eyes,
		eyeShadow,
		lipstick
		
	}
    

	/// <summary>
	/// Like the other item enums, none is 0, so default(EyeShadow) means no eyeshadow is chosen.
	/// </summary>
	public enum EyeShadow
	{
		none,
		eyeshadow1,
		eyeshadow2,
		eyeshadow3,
		eyeshadow4,
		eyeshadow5,
		eyeshadow6,
		eyeshadow7,
		eyeshadow8,
		eyeshadow9,
		eyeshadow10,
		eyeshadow11,
		eyeshadow12,
		eyeshadow13,
		eyeshadow14,
		eyeshadow15,
		eyeshadow16,
		eyeshadow17,
		eyeshadow18,
		eyeshadow19,
		eyeshadow20,
		eyeshadow21,
		eyeshadow22,
		eyeshadow23,
		eyeshadow24,
		eyeshadow25,
		eyeshadow26
		

	}

	public enum Shoes
	{
		none,
		grey,
		black,
		blue,
		red,
		purpleWhite,
		red2,
		yellow,
		green,
		seaGreen,
		purpleStars,
		colorFull

	}

	public enum Dress
	{
		none,
		pink,
		blueRed,
		red,
		silver,
		green, 
		blue,
		dress1,
		dress2,
		dress3,
		dress4,
		dress5,
		dress6,
		dress7,
		dress8,
		dress9,
		dress10,
		dress11,
		dress12,
		dress13,
		dress14,
		dress15,
		dress16,
		dress17,
		dress18

	}

	public enum Gloves
	{
		none,
		darkPink,
		grey,
		blue,
		darkGrey,
		blackAndRed,
		pearlMocha

	}

	public enum Earings
	{
		none,
		red1,
		red2,
		green1,
		green2,
		green3,
		green4,
		green5,
		green6,
		green7,
		green8,
		green9,
		green10,
		green11,
		green12,
		green13,
		green14,
		green15,
		green16,
		green17,
		green18,
		green19,
		green20,
		green21

	}

	public enum Necklace
	{
		none,
		purpleStars,
		orange,
		green,
		darkRed,
		blue,
		mehroon,
		purple,
		darkPurple,
		red,
		pink,
		Necklace11,
		Necklace12,
		Necklace13,
		Necklace14,
		Necklace15,
		Necklace16,
		Necklace17,
		Necklace18,
		Necklace19,
		Necklace20,
		Necklace21,
		Necklace22
		
	}
	public enum Brecelete
	{
		none,
		brecelete1,
		brecelete2,
		brecelete3,
		brecelete4,
		brecelete5,
		brecelete6,
		brecelete7,
		brecelete8,
		brecelete9,
		brecelete10,
		brecelete11,
		brecelete12,
		brecelete13,
		brecelete14,
		brecelete15,
		brecelete16,
		brecelete17,
		brecelete18,
		brecelete19,
		brecelete20
		
	}
	public enum Glasses
	{
		none,
		glasses1,
		glasses2,
		glasses3,
		glasses4,
		glasses5,
		glasses6,
		glasses7,
		glasses8,
		glasses9,
		glasses10
		
	}
	public enum Hats
	{
		none,
		hat1,
		hat2,
		hat3,
		hat4,
		hat5,
		hat6,
		hat7,
		hat8,
		hat9,
		hat10,
		hat11,
		hat12
		
	}
	public enum Pets
	{
		none,
		pet1,
		pet2,
		pet3,
		pet4,
		pet5,
		pet6,
		pet7,
		pet8,
		pet9,
		pet10
	
		
	}

	/// <summary>
	/// kMakeupMainCategories and kDressupMainCategories equal the member counts of MakeupCategory
	/// (6) and DressupCategory (10).
	/// </summary>
	public static long makeUpCoins =50;
	public static long dressUpcoins =100;
	public static int kMakeupMainCategories =6;
	public static int kMakeupSubCategories =7;
	public static int kDressupMainCategories =10;
	public static int kDressupSubCategories =10;
	public enum GameScenes
	{
		none,
		characterSelection,
		categorySelection,
		spa,
		makeup,
		dressup

	}
	public enum Blush
	{
		none,
		frosted,
		desertRose,
		peachwood,
		lightCoral,
		chablis,
		pearlMocha,
		parfait
	}

	public enum Hair
	{
		none,
		hair1,
		hair,
		hair3,
		hair4,
		hair5,
		hair6,
		hair7,
		hair8,
		hair9,
		hair10,
		hair11,
		hair12,
		hair13,
		hair14,
		hair15,
		hair16,
		hair17,
		hair18,
		hair19,
		hair20,
		hair21,
		hair22,
		hair23,
		hair24,
		hair25,
		hair26,
		hair27,
		hair28,
		hair29,
		hair30,
		hair31,
		hair32,
		hair33,
		hair34,
		hair35,
		hair36
		
	}
	public enum EyeLash
	{
		none,
		black1,
		orange1, 
		green1,
		purple1,
		blue1,
		brown1,
		black2,
		orange2, 
		green2,
		purple2,
		blue2,
		brown2,
		black3,
		orange3, 
		green3,
		purple3,
		blue3,
		brown3,
		black4,
		orange4, 
	}

	public enum EyeLiner
	{
		none,
		black,
		brown,
		green,
		lightPurple,
		lightBlue,
		purple
	}

	public enum Eyes
	{
		none,
		black,
		brown,
		green,
		purple,
		darkBlue
	}

	public enum Lipstick
	{
		none,
		lipstick1,
		lipstick2,
		lipstick3,
		lipstick4,
		lipstick5,
		lipstick6,
		lipstick7,
		lipstick8,
		lipstick9,
		lipstick10,
		lipstick11,
		lipstick12,
		lipstick13,
		lipstick14,
		lipstick15,
		lipstick16
	}

	public enum Cucumbers
	{
		leftCucumber = 1,
		rightCucumber
	}

	public enum GameObjectVisibility
	{
		none,
		invisible,
		slightlyVisible,
		visible,
		lowVisible
	}

	/// <summary>
	/// Explicit numbers leave 2 unused (popupMoveLeft is 3, so rightCucumberRemoval ends at 12) and
	/// put stop at 50, so code that stores or compares these as ints must keep these values.
	/// </summary>
	public enum TweenAnimations
	{
		none,
		popupMoveUp,
		popupMoveLeft = 3,
		popupMoveRight,
		popupEnterScreen,
		menuDropDown,
		menuGoUp,
		bottomBarEnterScreen,
		waterDropsFalling,
		blackHeadsRemoval,
		leftCucumberRemoval,
		rightCucumberRemoval,
		stop = 50
	}

	/// <summary>
	/// Static selections shared by every scene without going through Instance.
	/// </summary>
	public static GameScenes currentScene;
	public static GameScenes previousScene;
	/// <summary>
	/// The makeup selections have no initializer and start at none (0), while the dressup
	/// selections below start on the first real item of each enum.
	/// </summary>
	public static MakeupCategory currentMakeupType;
	public static Blush currentBlushType;
	public static EyeLash currentEyeLashType;
	public static EyeLiner currentEyeLinerType;
	public static Eyes currentEyesType;
	public static EyeShadow currentEyeShadowType;
	public static Lipstick currentLipstickType;
	public static Hair currentHairType = Hair.hair1;
	public static Shoes currentshoesType = Shoes.grey;
	public static Dress currentDressType = Dress.pink;
	public static Gloves currentGlovesType = Gloves.darkPink;
	public static Earings currentEaringsType = Earings.red1;
	public static Necklace currentNecklaceType = Necklace.purpleStars;
	public static Brecelete currentBreceletesType = Brecelete.brecelete1;
	public static Glasses currentGlassesType = Glasses.glasses1;
	public static Hats currentHatsType = Hats.hat1;
	public static Pets currentPetsType= Pets.pet1;
	/// <summary>
	/// Left at 0, which is outside DressupCategory's 1–10 range until a category is set.
	/// </summary>
	public static DressupCategory currentDressupType;

	/// <summary>
	/// Only Instance assigns this, and the private constructor stops other code from making a
	/// second GameManager.
	/// </summary>
	private static GameManager instance;

	/// <summary>
	/// Replaced with a freshly loading ad on every RequestAdmobInterstitial call.
	/// </summary>
	private static InterstitialAd interstitial;

	public static bool isMusicOn;

	/// <summary>
	/// Session flags and counters on the singleton object; they start false or 0 and last for the
	/// life of the process, since the instance is never replaced.
	/// </summary>
	public bool soap;

	public bool soapIsOn;

	public bool shower;

	public bool towel;

	public bool bleakHeads;

	public bool check1, check2;

	public int flagb;

	public bool  check3;

	public int lipstickCounter;
	public int eyeLashCounter;
	public int eyeLinerCounter;
	public int eyeShadowCounter;
	public int clearBtnCounter;

	public bool cocumber1, cocumber2;

	public int shrinkCount;

	public bool  language;
	
	private GameManager ()
	{


	}
	
	/// <summary>
	/// Lazily creates the single GameManager; everything inside the null check runs once, on first
	/// access.
	/// </summary>
	public static GameManager Instance {
		get {
			
			if (instance == null) {
				
				// The device language is then matched by its SystemLanguage name and the first
				// matching branch wins; for example, a German device matches none and gets English
				// (United States).
				instance = new GameManager ();

				// change the language based on device language
				if(Application.systemLanguage.ToString()=="Spanish"){

					I2.Loc.LocalizationManager.CurrentLanguage="Spanish (Spain)";
				}else if(Application.systemLanguage.ToString()=="English"){

					I2.Loc.LocalizationManager.CurrentLanguage="English (United States)";
				}else if(Application.systemLanguage.ToString()=="Dutch"){

					I2.Loc.LocalizationManager.CurrentLanguage="Dutch (Standard)";
				}else if(Application.systemLanguage.ToString()=="Portuguese"){

					I2.Loc.LocalizationManager.CurrentLanguage="Portuguese (Brazil)";
				}else if(Application.systemLanguage.ToString()=="Portuguese"){

					I2.Loc.LocalizationManager.CurrentLanguage="Portuguese (Portugal)";
				}else if(Application.systemLanguage.ToString()=="Spanish"){

					I2.Loc.LocalizationManager.CurrentLanguage="Spanish (Argentina)";
				}else if(Application.systemLanguage.ToString()=="French"){

					I2.Loc.LocalizationManager.CurrentLanguage="French (Standard)";
				}else if(Application.systemLanguage.ToString()=="Italian"){

					I2.Loc.LocalizationManager.CurrentLanguage="Italian (Standard)";
				}else{

					I2.Loc.LocalizationManager.CurrentLanguage="English (United States)";
				}
				// Ad setup follows language selection: it loads an AdMob interstitial, subscribes
				// the rewarded-video handler once and pre-caches a Chartboost interstitial.
				RequestAdmobInterstitial();
				Chartboost.didCompleteRewardedVideo += HandledidCompleteRewardedVideo;
				Chartboost.cacheInterstitial(CBLocation.Default);
			}
			
			return instance;
		}
		
	}

	/// <summary>
	/// Each call creates a new InterstitialAd and starts loading it, dropping the reference to the
	/// previous one, and also asks Chartboost to cache an interstitial.
	/// </summary>
	private static void RequestAdmobInterstitial()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		Debug.Log("interstitial admob ad");
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		Debug.Log("load ads * dev");
	}

	/// <summary>
	/// Returns without showing anything when GamePlayer reports ads removed; otherwise it shows
	/// both networks' interstitials, then requests replacements so the next call has ads loading.
	/// </summary>
	public void showAds()
	{
		if (GamePlayer.Instance.isAdsRemoved ()) return;
		Debug.Log("show ads * dev");
		interstitial.Show();
		Chartboost.showInterstitial(CBLocation.Default);
		RequestAdmobInterstitial();
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	void Awake()
	{
		RequestAdmobInterstitial();
		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.didCompleteRewardedVideo += HandledidCompleteRewardedVideo;
		Debug.Log ("CbStart");
	}

	/// <summary>
	/// Ignores location and reward; each completed Chartboost rewarded video grants a flat 5 coins
	/// through GamePlayer.
	/// </summary>
	public static void HandledidCompleteRewardedVideo(CBLocation location, int reward)
	{
		GamePlayer.Instance.addCoins (5);
		Debug.Log ("Cb10");
	}

	/// <summary>
	/// Opens the game's Google Play listing through the platform's URL handler.
	/// </summary>
	public void rateUS()
	{
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.game.browngirlbeautymakeupsalon");
	}

}
