/*
 * Runs a dress-up screen. Start records the scene, gives the character a base look for the
 * selected player and mirrors makeup already chosen, which is held in GameManager statics. Picking
 * a category stores it in GameManager.currentDressupType and fills the "obj1".."objN" item slots
 * with icons and locks. Picking an item reads that stored category to swap a sprite on the
 * character, while locked items go through selectedItemLock and onYesBtnClicked to spend coins via
 * GamePlayer. Nearly every lookup uses GameObject.Find by name, and button callbacks are method
 * names held as strings, so scene names and method names must stay in step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Handlers passed to addBtnToGameObject or to iTween "oncomplete" are referred to only by their
/// method name as a string, so renaming one of them silently disconnects the button or tween that
/// calls it.
/// </summary>
public class DressUp : MonoBehaviour {
	
	public tk2dSpriteCollectionData dressUp3Collection;
	public tk2dSpriteCollectionData dressUpCollection;
	public tk2dSpriteCollectionData dressUpNewCollection;
	public tk2dSpriteCollectionData bgChangeCollection;
	public tk2dSpriteCollectionData MainMenuCollection;
	public GameObject soundBtns;
	public GameObject myCharacter;
	public GameObject uiElements;
	public GameObject toolBar;
	public GameObject topBar;
	
	/// <summary>
	/// Static, so the price is shared by every instance and keeps any change across scene loads;
	/// onYesBtnClicked charges this amount once per unlocked item.
	/// </summary>
	public static int CoinsUnlockDressUpItems = 50;
	/// <summary>
	/// True while the drop-down menu is open; controlBtn reads it to decide whether to open or
	/// close, and Start sets it false to match the menu collapsed there.
	/// </summary>
	private  bool isMenuDropDownEnabled;
	
	public GameObject unlockItemsPopUp;
	public GameObject notEnoughCoinsPopUP; 
	
	/// <summary>
	/// Indexed by category value minus one in populateSubCatItems, showItem and hideItemOnFace, so
	/// element order must follow the DressupCategory numbering.
	/// </summary>
	public GameObject[] accessories;
	/// <summary>
	/// locks[i-1] covers the item button named "obj"+i, so item numbers start at 1 and array
	/// indices at 0.
	/// </summary>
	public GameObject[] locks;
	/// <summary>
	/// Item slots shown or hidden by populateItems, using the same i-1 pairing with "obj"+i as
	/// locks.
	/// </summary>
	public GameObject[] mainItems;
	/// <summary>
	/// Fixed order read by loadMakeupItems: 0 blush, 1 eyeliner, 2 eyelash, 3 eyes, 4 eye shadow, 5
	/// lips.
	/// </summary>
	public GameObject[] makeupItems;
	public GameObject BuyCoinsPopUpPrefab;
	public GameObject[] dressUpItems;
	/// <summary>
	/// disableDropDownMenu hides every element, but enableDropDownMenu starts at index 2, so the
	/// first two stay hidden and disabled whenever the menu opens.
	/// </summary>
	public GameObject[] controlButtons;
	
	
	void Start(){
		
		// menuGoUp sets the scale's y to 0 directly with no tween, so the menu starts collapsed at
		// once, matching isMenuDropDownEnabled being false.
		animateGameObject("menuDropDown",GameManager.TweenAnimations.menuGoUp);
		GameManager.Instance.showAds();
		GameManager.currentScene = GameManager.GameScenes.dressup;
		toggleSoundBtn();
		disableDropDownMenu();
		isMenuDropDownEnabled = false;
		setDressupCharacter();
		loadMakeupItems();
		// Runs as a coroutine, so the three button colliders are resized one second after Start,
		// not during it.
		StartCoroutine(setBoxColliders());
		
		// Replaces any toolBar set in the inspector with a fresh instance; the screenshot handlers
		// hide and show this instance.
		toolBar = (GameObject) Instantiate(Resources.Load("Prefabs/ToolBarPopUp"));
		
		// Prepending string.Empty turns the integer coin count into label text.
		GameObject.Find("totalCoins").GetComponent<tk2dTextMesh>().text = string.Empty + GamePlayer.Instance.getTotalCoins();
		
		addBtnToGameObject("buyCoinsBg","onBuyCoinsBtnClicked");
	}
	
	/// <summary>
	/// For each makeup slot with a stored choice, builds a sprite name from a prefix plus the
	/// enum's numeric value (a blush value of 3 would give "blusher_3") and shows it; a slot whose
	/// choice is none is deactivated instead. The id is looked up in the collection of a named
	/// scene object, so each slot sprite must use that same collection for the id to mean the same
	/// picture.
	/// </summary>
	void loadMakeupItems(){
		if(GameManager.currentBlushType != GameManager.Blush.none ){
			makeupItems[0].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("blusher").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blusher_"+(int)GameManager.currentBlushType));	
		}else{
			makeupItems[0].SetActive(false);
		}
		
		
		if(GameManager.currentEyeLinerType != GameManager.EyeLiner.none ){
			makeupItems[1].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("eyeliner").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icon_eyeliner_"+(int)GameManager.currentEyeLinerType));
		}else{
			makeupItems[1].SetActive(false);
		}
		
		if(GameManager.currentEyeLashType != GameManager.EyeLash.none ){
			makeupItems[2].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("eyelash").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("eyelash_"+(int)GameManager.currentEyeLashType));	
		}else{
			makeupItems[2].SetActive(false);
		}
		
		if(GameManager.currentEyesType != GameManager.Eyes.none ){
			makeupItems[3].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("eyes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("eyes_"+(int)GameManager.currentEyesType));	
		}else{
			makeupItems[3].SetActive(false);
		}
		
		if(GameManager.currentEyeShadowType != GameManager.EyeShadow.none ){
			makeupItems[4].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("eyeShadow").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("icon_eye_shadow_"+(int)GameManager.currentEyeShadowType));
		}else{
			makeupItems[4].SetActive(false);
		}	
		
		if(GameManager.currentLipstickType != GameManager.Lipstick.none ){
			makeupItems[5].GetComponent<tk2dSprite>().SetSprite(GameObject.Find("lipsImage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mouth_"+(int)GameManager.currentLipstickType));
		}else{
			makeupItems[5].SetActive(false);
		}	
	}
	
	/// <summary>
	/// Shows and enables child 0 when sound is on and child 1 when muted, always disabling the
	/// other, so exactly one of the pair is visible and clickable.
	/// </summary>
	void toggleSoundBtn(){
		if(!GamePlayer.isMute){
			soundBtns.transform.GetChild(0).gameObject.SetActive(true);
			soundBtns.transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled = true;
			
			
			soundBtns.transform.GetChild(1).gameObject.SetActive(false);
			soundBtns.transform.GetChild(1).gameObject.GetComponent<tk2dButton>().enabled = false;
			
		}else{
			soundBtns.transform.GetChild(1).gameObject.SetActive(true);
			soundBtns.transform.GetChild(1).gameObject.GetComponent<tk2dButton>().enabled = true;

			
			soundBtns.transform.GetChild(0).gameObject.SetActive(false);
			soundBtns.transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled = false;
		}
		
	}
	
	/// <summary>
	/// Clears the mute flag on the SoundManager's AudioSource and in GamePlayer, then redraws the
	/// sound buttons to match.
	/// </summary>
	void onMuteBtnClicked(){
		GameObject.Find("SoundManager").GetComponent<AudioSource>().mute = false;
		GamePlayer.unMuteSounds();
		toggleSoundBtn();
	}
	
	/// <summary>
	/// Sets mute on both the AudioSource and GamePlayer before refreshing the buttons, so the
	/// buttons reflect the new state.
	/// </summary>
	void onUnMuteBtnClicked(){
		GameObject.Find("SoundManager").GetComponent<AudioSource>().mute = true;
		GamePlayer.muteSounds();
		toggleSoundBtn();
	}
	
	/// <summary>
	/// GameObject.Find only matches active objects, so the named object must already be active for
	/// this lookup to succeed.
	/// </summary>
	void showGameObject(string itemName){
		GameObject.Find(itemName).SetActive(true);
	}

	void hideGameObject(string itemName){
		GameObject.Find(itemName).SetActive(false);
	}
	
	/// <summary>
	/// With everything unlocked, every item 1..totalItems loses its lock and gets an enabled
	/// button. Otherwise each item is first locked and disabled, then reopened if GamePlayer
	/// records it as unlocked for this scene and category. For example, with totalItems 3 and only
	/// item 2 unlocked, locks[0] and locks[2] stay visible while "obj2" becomes clickable.
	/// </summary>
	void unlockItems(int mainType,int totalItems){
		if(GamePlayer.Instance.isAllItemsUnlocked() == true){
			for(int i = 1; i<=totalItems;i++){
				
				locks[i-1].SetActive(false);
				enableButton("obj" + i);
			}
		}else{
			for(int i = 1; i<=totalItems;i++){
				locks[i-1].SetActive(true);
				disableButton("obj" + i);
				
				if(GamePlayer.Instance.isItemUnlocked(GameManager.currentScene,mainType,i) == true){
					locks[i-1].SetActive(false);
					enableButton("obj" + i);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Picks the base body, hair, dress and earrings for the selected player by sprite name within
	/// each object's current collection; a player matching none of the four leaves the sprites
	/// unchanged. onResetBtnClicked calls this again to restore the base look.
	/// </summary>
	void setDressupCharacter(){
		if(GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.firstCharacter){
			GameObject.Find("characterImage").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("characterImage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("model-1"));
			GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair2"));
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d1"));
			GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings1"));
		}else if(GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.secondCharacter){
			GameObject.Find("characterImage").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("characterImage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("model-2"));
			GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair4"));
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d6"));
			GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings4"));
		}else if(GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.thirdCharacter){
			GameObject.Find("characterImage").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("characterImage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("model-3"));
			GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair1"));
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d3"));
			GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings5"));
		}
		else if(GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.fourthCharacter){
			GameObject.Find("characterImage").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("characterImage").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("model-4"));
			GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair5"));
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d2"));
			GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings2"));
		}
		
	}
	
	/// <summary>
	/// Turns on the accessory objects at indices 0, 2 and 3 and turns off all others; with index
	/// equal to category value minus one, these are categories 1, 3 and 4.
	/// </summary>
	void resetDressup(){
		for(int i = 0;i<accessories.Length;i++){
			if(i == 0 || i == 2 || i == 3){
				accessories[i].SetActive(true);
			}else{
				accessories[i].SetActive(false);
			}
		}
	}
	
	IEnumerator setBoxColliders(){
		
		yield return new WaitForSeconds(1);
		setBoxCollidersValues("musicBtn");
		setBoxCollidersValues("homeBtn");
		setBoxCollidersValues("replayBtn");
	}
	
	/// <summary>
	/// Gives the named button's existing BoxCollider a fixed center and size; the object must be
	/// active and already have a BoxCollider when the coroutine reaches this.
	/// </summary>
	void setBoxCollidersValues(string itemName){
		GameObject.Find(itemName).GetComponent<BoxCollider>().center = new Vector3(-0.07f,0.1f,0f);
		GameObject.Find(itemName).GetComponent<BoxCollider>().size   = new Vector3(0.75f,0.72f,0f);
	}
	
	
	/// <summary>
	/// Shows the first `items` slots and sets each "obj"+i sprite to the prefix plus i, e.g.
	/// "iconHair3". Then it hides the slots from index `items` up to kDressupSubCategories minus
	/// one, so mainItems must hold at least that many elements. As an example, if that constant
	/// were 10 and items were 5, slots 5 through 9 would be hidden.
	/// </summary>
	void populateItems(string name,int items){
		
		int totalItems = GameManager.kDressupSubCategories;
		for (int i = 1; i<=items;i++){
			
			mainItems[i-1].SetActive(true);
			
			int type = (int)GameManager.currentDressupType;
			
			// Category values 1 to 5 and 7 take icons from dressUpCollection, every other value
			// from dressUp3Collection; the collection is set before SetSprite so the id is
			// resolved in the right collection.
			if(type <= 5 || type == 7 ){
				GameObject.Find("obj"+ i).GetComponent<tk2dSprite>().Collection = dressUpCollection;
				GameObject.Find("obj"+ i).GetComponent<tk2dSprite>().SetSprite(dressUpCollection.GetSpriteIdByName(name +i));
			}else{
				GameObject.Find("obj"+ i).GetComponent<tk2dSprite>().Collection = dressUp3Collection;
				GameObject.Find("obj"+ i).GetComponent<tk2dSprite>().SetSprite(dressUp3Collection.GetSpriteIdByName(name +i));
			}
			
		}
		
		// When items already equals or exceeds the subcategory count, no slot is hidden.
		if(items < totalItems){
			
			int diffItems = totalItems - items;
			
			int itemNum = items;
			
			while(diffItems > 0 ){
				
				diffItems--;
				
				mainItems[itemNum].SetActive(false);
				itemNum++;
			}
			
		}
	}
	
	/// <summary>
	/// Slides the item popup in, then stores the category number, which populateSubCatItems,
	/// unlockItems and onYesBtnClicked read later. Item counts are 3 for shoes, 10 for dress and 5
	/// for the rest; a value outside the switch opens the popup without refilling it.
	/// </summary>
	void populateMainCatItems(int type){
		
		animateGameObject("popUp",GameManager.TweenAnimations.popupEnterScreen);
		GameManager.currentDressupType = (GameManager.DressupCategory)type;
		// Moves the item list back to its origin, so a list scrolled in an earlier category starts
		// from the beginning.
		GameObject.Find("Content1").transform.localPosition = new Vector3(0,0,-0.1f);
		switch(GameManager.currentDressupType){
			
		case GameManager.DressupCategory.hair:
			int hair =5;
			populateItems("iconHair",hair);
			unlockItems(type,hair);
			break;
		case GameManager.DressupCategory.shoes:
			int shoes = 3;
			populateItems("iconShoes",shoes);
			unlockItems(type,shoes);
			break;
		case GameManager.DressupCategory.dress:
			int dress = 10;
			populateItems("iconDress",dress);
			unlockItems(type,dress);
			break;
		case GameManager.DressupCategory.earings:
			int earings = 5;
			populateItems("iconEaring",earings);
			unlockItems(type,earings);
			break;
		case GameManager.DressupCategory.tiara:
			int tiara = 5;
			populateItems("iconTiara",tiara);
			unlockItems(type,tiara);
			break;
			
		case GameManager.DressupCategory.veil:
			int veil = 5;
			populateItems("iconVeil",veil);
			unlockItems(type,veil);
			break;
		case GameManager.DressupCategory.Hats:
			int hat = 5;
			// The Hats category uses the "iconBeard" sprite prefix.
			populateItems("iconBeard",hat);
			unlockItems(type,hat);
			break;
		case GameManager.DressupCategory.Pets:
			int pet = 5;
			populateItems("iconPet",pet);
			unlockItems(type,pet);
			break;
		}
		
	}
	
	/// <summary>
	/// Takes a 1-based item number matching "obj"+type and applies it to the category stored by
	/// populateMainCatItems, which must have run first. It activates that category's accessory
	/// object, closes the popup, stores the choice and sets the sprite named prefix plus number; a
	/// dress with type 4 becomes "d4".
	/// </summary>
	public void populateSubCatItems(int type){
		int dressupType = (int)GameManager.currentDressupType;
		Debug.Log("accesories ******"+accessories[dressupType-1]);
		
		accessories[dressupType-1].SetActive(true);
		
		Debug.Log("accesories"+accessories[dressupType-1]);
		
		animateGameObject("popUp",GameManager.TweenAnimations.popupMoveUp);
		
		switch(GameManager.currentDressupType){
		
		case GameManager.DressupCategory.hair:
			
			GameManager.currentHairType = (GameManager.Hair)type;
			GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair"+type));
			break;
		case GameManager.DressupCategory.shoes:
			
			GameManager.currentshoesType = (GameManager.Shoes)type;
			GameObject.Find("shoes").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("shoes").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("shoes"+type));
			// showItem brings back full opacity, since clearBtn may have faded these items out
			// through hideItemOnFace.
			showItem(GameManager.DressupCategory.shoes);
			break;
		case GameManager.DressupCategory.dress:
			GameManager.currentDressType = (GameManager.Dress)type;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d"+type));
			break;
		case GameManager.DressupCategory.earings:
			GameManager.currentEaringsType = (GameManager.Earings)type;
			GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings"+type));
			showItem(GameManager.DressupCategory.earings);
			break;
		case GameManager.DressupCategory.tiara:
			GameManager.currentBreceletesType = (GameManager.Brecelete)type;
			GameObject.Find("tiara").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tiara").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tiara"+type));
			showItem(GameManager.DressupCategory.tiara);
			break;
		case GameManager.DressupCategory.veil:
			GameManager.currentGlassesType = (GameManager.Glasses)type;
			GameObject.Find("veil").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("veil").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("veil"+type));
			showItem(GameManager.DressupCategory.veil);
			break;
		case GameManager.DressupCategory.Hats:
			GameManager.currentHatsType = (GameManager.Hats)type;
			// The Hats category draws on the object named "beard" with "beard" sprite names.
			GameObject.Find("beard").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("beard").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("beard"+type));
			showItem(GameManager.DressupCategory.Hats);
			break;
		case GameManager.DressupCategory.Pets:
			GameManager.currentPetsType = (GameManager.Pets)type;
			GameObject.Find("pet").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("pet").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("pet"+type));
			showItem(GameManager.DressupCategory.Pets);
			break;
			
		}
	}
	
	void disableDropDownMenu(){
		
		for(int i =0;i<controlButtons.Length;i++){
			
			controlButtons[i].GetComponent<tk2dButton>().enabled = false;
			controlButtons[i].SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Starts at index 2, leaving the first two control buttons off while the rest are re-enabled
	/// and shown.
	/// </summary>
	void enableDropDownMenu(){
		for(int i = 2;i < controlButtons.Length ; i++){
			
			controlButtons[i].GetComponent<tk2dButton>().enabled = true;
			controlButtons[i].SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Opening starts the elastic scale tween and enables the buttons right away, then refreshes
	/// the sound pair so only the one matching the mute state is usable. Closing collapses the menu
	/// instantly and hides every control button.
	/// </summary>
	void controlBtn(){
		
		if(!isMenuDropDownEnabled){
			animateGameObject("menuDropDown",GameManager.TweenAnimations.menuDropDown);
			isMenuDropDownEnabled = true;
			enableDropDownMenu();
			toggleSoundBtn();
		}else{
			animateGameObject("menuDropDown",GameManager.TweenAnimations.menuGoUp);
			isMenuDropDownEnabled = false;
			disableDropDownMenu();
		}
	}

	/// <summary>
	/// Maps each animation kind to one iTween call on the named object; kinds not listed do
	/// nothing. MoveTo gets only x and y, so z stays as it is. The popup enters at (0,0) and leaves
	/// by moving up to y 9.36.
	/// </summary>
	public void animateGameObject(string name,GameManager.TweenAnimations type){
		
		switch (type){
			
		case GameManager.TweenAnimations.popupMoveUp:
			iTween.MoveTo(GameObject.Find(name) ,  iTween.Hash("x",0f , "y", 9.36f  ,   "time", 0.8f , "delay" , 0f ));
			break;
		case GameManager.TweenAnimations.popupMoveLeft:
			iTween.MoveTo(GameObject.Find(name),  iTween.Hash("x",-8.76f , "y", -0.72f  ,   "time", 1f , "delay" , 0f ,  "easetype", iTween.EaseType.linear));
			break;
		case GameManager.TweenAnimations.popupEnterScreen:
			
			iTween.MoveTo(GameObject.Find(name),  iTween.Hash("x",0f , "y", 0f,   "time", 0.7f , "delay" , 0f ));
			break;
		case GameManager.TweenAnimations.menuDropDown:
			
			// When the 0.25-second scale finishes, iTween calls enableDropDownMenu by name on this
			// object, so the buttons are enabled a second time after the menu is fully open.
			iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x",1f  , "y", 1f , "time", 0.25f , "easetype", iTween.EaseType.easeOutElastic,"oncomplete","enableDropDownMenu","oncompletetarget",this.gameObject));
			break;
		case GameManager.TweenAnimations.menuGoUp:
			
			GameObject.Find(name).transform.localScale = new Vector3(1f,0f,1f);
			
			break;
		case GameManager.TweenAnimations.bottomBarEnterScreen:
			
			iTween.MoveTo(GameObject.Find(name),  iTween.Hash("x",0f , "y",5.34f,   "time", 1f , "delay" , 0.5f , "easetype", iTween.EaseType.easeInOutBounce));
			
			break;
		}
	}
	
	/// <summary>
	/// Places the named object at the world origin rather than at a local position.
	/// </summary>
	void setPositionOfGameObject(string GameObjectName){
		
		GameObject.Find(GameObjectName).transform.position = new Vector3(0,0,0);
		
	}
	
	/// <summary>
	/// Makes a scene object clickable at runtime. It adds a tk2dButton that uses the tk2d camera,
	/// sends its callback to the object named "DressUp" and fires the named method on release. A
	/// BoxCollider is added so the button can be hit.
	/// </summary>
	void addBtnToGameObject(string name,string callback){
		GameObject.Find(name).AddComponent<tk2dButton>();
		GameObject.Find(name).GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
		
		GameObject.Find(name).GetComponent<tk2dButton>().targetObject = GameObject.Find("DressUp");
		GameObject.Find(name).AddComponent<BoxCollider>();
		GameObject.Find(name).GetComponent<tk2dButton>().ActionUp = callback;
		
	}
	
	/// <summary>
	/// 1-based item number of the lock last clicked; onYesBtnClicked uses it to unlock that item.
	/// </summary>
	int selectedItemLock;
	
	/// <summary>
	/// On the first click it instantiates the unlock popup, wires its yes and cancel buttons and
	/// centres it at the world origin. Later clicks reuse the same instance by sliding it back in.
	/// </summary>
	void onLockBtnClicked(int itemLockNum){
		
		selectedItemLock = itemLockNum;
		
		if(unlockItemsPopUp == null){
			
			unlockItemsPopUp = (GameObject)Instantiate(Resources.Load("Prefabs/unlockItemsPopUp"));
			
			addBtnToGameObject("yesBtnBar","onYesBtnClicked");
			addBtnToGameObject("cancelBtnBar","onCancelBtnClicked");
			setPositionOfGameObject("UnlockItemsPopUp");
		}else{
			
			animateGameObject("UnlockItemsPopUp",GameManager.TweenAnimations.popupEnterScreen);
		}
	}
	
	/// <summary>
	/// Only slides the popup away; the instance is kept so onLockBtnClicked can bring it back.
	/// </summary>
	void onCancelBtnClicked(){
		animateGameObject("UnlockItemsPopUp",GameManager.TweenAnimations.popupMoveUp);
	}

	void settingLockBtnImages(string lockBtnName){
		GameObject.Find(lockBtnName).SetActive(false);
	}
	
	void enableButton(string btnName){
		GameObject.Find(btnName).GetComponent<tk2dButton>().enabled = true;
	}
	
	void disableButton(string btnName){
		GameObject.Find(btnName).GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Closes the popup, then checks the static coin total against the price. With a price of 50
	/// and 70 coins, 50 are deducted, the label shows 20, and the unlock is stored under scene,
	/// category and item number; the lock then hides and "obj"+n enables. With 30 coins the item
	/// popup also closes and a not-enough-coins popup is created with its OK button wired.
	/// </summary>
	void onYesBtnClicked(){
		
		animateGameObject("UnlockItemsPopUp",GameManager.TweenAnimations.popupMoveUp);
		
		if(GamePlayer.totalCoins >= CoinsUnlockDressUpItems){
			
			GamePlayer.Instance.deductCoins(CoinsUnlockDressUpItems);
			Debug.Log(GamePlayer.totalCoins);
			GameObject.Find("totalCoins").GetComponent<tk2dTextMesh>().text = string.Empty + GamePlayer.Instance.getTotalCoins();
			
			// Reparents the popup under UI_Elements, so it moves with that hierarchy from now on.
			GameObject.Find("UnlockItemsPopUp").transform.parent= GameObject.Find("UI_Elements").transform;
			
			GamePlayer.Instance.unlockedItem(GameManager.currentScene,(int)GameManager.currentDressupType,selectedItemLock);
			
			locks[selectedItemLock-1].SetActive(false);
			enableButton("obj"+selectedItemLock);
			
		}else{
			animateGameObject("popUp",GameManager.TweenAnimations.popupMoveUp);
			notEnoughCoinsPopUP = (GameObject)Instantiate(Resources.Load("Prefabs/notEnoughCoinsPopUP"));
			showGameObject("notEnoughCoinsPopUP");
			addBtnToGameObject("notEnoughCoinsOkBtn","notEnoughCoinsOkBtnClicked");
		}
		
		
	}
	
	/// <summary>
	/// Destroys the instance most recently created in onYesBtnClicked, which is the one stored in
	/// the field.
	/// </summary>
	void notEnoughCoinsOkBtnClicked(){
		Destroy(notEnoughCoinsPopUP);
	}
	
	void onBuyCoinsBtnClicked(){
		// Creates a new popup on every click; the field keeps only the latest one.
		BuyCoinsPopUpPrefab = (GameObject)Instantiate(Resources.Load("Prefabs/BuyCoinsPopUp"));
	}
	
	void OnCompleteTrueBtns(){
		disableDropDownMenu();
	}
	
	void onHomeBtnClicked(){
		
		// Loads the scene at build index 0; onReplayBtnClicked loads index 2.
		Application.LoadLevel(0);
		
	}
	
	void onReplayBtnClicked(){
		Application.LoadLevel(2);
	}
	
	/// <summary>
	/// Restores accessory visibility and the player's base look. It leaves the GameManager item
	/// choices as they were.
	/// </summary>
	void onResetBtnClicked(){
		resetDressup();
		setDressupCharacter();
	}
	
	void onMoreGamesBtnClicked(){
	}
	
	void onBackBtnClicked(){
		
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Hides the scroll bar and top bar, then drops the bottom bar to y 5.34 after a half-second
	/// delay with a bounce.
	/// </summary>
	void onNextBtnClicked(){
		
		hideGameObject("ScrollBar");
		hideGameObject("TopBar");
		animateGameObject("BottomBar",GameManager.TweenAnimations.bottomBarEnterScreen);
	}
	
	void unlockItemsYesBtnClicked(){
		
	}
	
	void unlockItemsNoBtnClicked(){
		
	}
	
	/// <summary>
	/// Fades every child sprite of the category's accessory to alpha 0 while the object stays
	/// active. Each child must carry a tk2dSprite.
	/// </summary>
	void hideItemOnFace(GameManager.DressupCategory dressupType){
		
		GameObject accessory = accessories[(int)dressupType-1];
		for(int i = 0; i<accessory.transform.childCount; i++){
			
			accessory.transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
		}
	}
	
	 /// <summary>
	 /// The reverse of hideItemOnFace: sets alpha to 1 on every child sprite of the category's
	 /// accessory object.
	 /// </summary>
	 void showItem(GameManager.DressupCategory dressupType){
		
		GameObject accessory = accessories[(int)dressupType-1];
		
		for(int i = 0; i<accessory.transform.childCount; i++){
			
			accessory.transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			
		}
		
	}
	
	 /// <summary>
	 /// Clears the stored choice for the given category. Hair, dress and earrings revert to a
	 /// default sprite, while shoes, tiara and veil are faded out. Any other category leaves both
	 /// state and sprites unchanged.
	 /// </summary>
	 void resetDressUpItem(GameManager.DressupCategory dressType){
		switch(dressType){
		case GameManager.DressupCategory.hair:
			GameManager.currentHairType = GameManager.Hair.none;
			selectDefaultHair();
			break;
		case GameManager.DressupCategory.shoes:
			GameManager.currentshoesType = GameManager.Shoes.none;
			hideItemOnFace(GameManager.DressupCategory.shoes);
			break;
		case GameManager.DressupCategory.dress:
			GameManager.currentDressType = GameManager.Dress.none;
			selectDefaultDress();
			break;
		case GameManager.DressupCategory.earings:
			GameManager.currentEaringsType = GameManager.Earings.none;
			selectDefaultEarings();
			break;
		case GameManager.DressupCategory.tiara:
			GameManager.currentBreceletesType = GameManager.Brecelete.none;
			hideItemOnFace(GameManager.DressupCategory.tiara);
			break;
		case GameManager.DressupCategory.veil:
			GameManager.currentGlassesType = GameManager.Glasses.none;
			hideItemOnFace(GameManager.DressupCategory.veil);
			break;
		}
	}
	
	/// <summary>
	/// The default sprites here ("hair1", "earings4", "d1") are fixed for every player and are not
	/// the per-player ones from setDressupCharacter.
	/// </summary>
	void selectDefaultHair(){
		
		GameManager.currentHairType = GameManager.Hair.none;
		GameObject.Find("hair").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("hair").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hair1"));
		
	}
	void selectDefaultEarings(){
		
		GameManager.currentEaringsType = GameManager.Earings.none;
		GameObject.Find("earings").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("earings").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("earings4"));
		
	}
	
	void selectDefaultDress(){
		GameManager.currentDressType = GameManager.Dress.none;
		GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("d1"));
		
	}
	/// <summary>
	/// Closes the item popup and clears the currently opened category through resetDressUpItem.
	/// </summary>
	void clearBtn(){
		animateGameObject("popUp",GameManager.TweenAnimations.popupMoveUp);
		
		resetDressUpItem(GameManager.currentDressupType);
	}
	
	/// <summary>
	/// Hides the UI and toolbar, then asks the camera's capture component to take the shot.
	/// delayCapture turns the UI and toolbar back on three seconds later.
	/// </summary>
	void onSceenShotBtnClicked(){
		
		uiElements.SetActive(false);
		toolBar.SetActive(false);
		GameObject.Find("tk2dCamera").GetComponent<CaptureAndSaveScreenShot>().OnScreenShotBtnClicked();
		
		StartCoroutine(delayCapture());
		GameManager.Instance.showAds();
	}
	
	/// <summary>
	/// After one second it plays the clap sound and the particles, and after two more seconds it
	/// shows the UI and toolbar again.
	/// </summary>
	IEnumerator delayCapture(){
		
		yield return new WaitForSeconds(1f);
		BgSoundController.playSoundEffect(BgSoundController.mySounds.kclapping);
		
		GameObject.Find("snapShotParticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(2f);
		
		uiElements.SetActive(true);
		toolBar.SetActive(true);
	}

	/// <summary>
	/// Index of the last background shown, cycling from 1 to 5; it starts at 0 so the first click
	/// shows "bg1".
	/// </summary>
	int bgChange;
	
	/// <summary>
	/// Increments first, then shows "bg"+n from bgChangeCollection. On reaching 5 it resets to 0
	/// and shows an ad, so clicks go bg1 through bg5, show one ad and start again at bg1.
	/// </summary>
	void onBgChangeBtnClicked(){
		bgChange = bgChange + 1;
		GameObject.Find("bg").GetComponent<tk2dSprite>().Collection = bgChangeCollection;
		GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite(bgChangeCollection.GetSpriteIdByName("bg" + bgChange));
		
		if(bgChange == 5){
			bgChange = 0;
			GameManager.Instance.showAds();
		}	
	}
	
	void onFinalSceneHomeBtnClicked(){
		
		Application.LoadLevel(0);
	}
	
	void onFinalSceneMoreGamesBtnClicked(){
	}
	
	void Update(){	
	}

}
