/*
 * Drives the activity-choice screen. Start asks GameManager to show ads, makes the dress-up, spa
 * and makeup buttons transparent, fades them in and swaps their sprites to the chosen character's
 * model. During the fade the frames around them get scale wobbles and then endless vertical
 * bobbing. The click handlers load scenes by build index.
 */
using UnityEngine;
using System.Collections;

public class Select : MonoBehaviour {
	float counter;
	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.showAds ();
		colorOffItem ("dressUpBtn");
		colorOffItem ("spaBtn");
		colorOffItem ("makeUpBtn");
		StartCoroutine(addingEffectToBtns ());
		setDressupCharacter ();
	}
	/// <summary>
	/// Maps the selected character to sprite names model1 to model4 in each button's own
	/// collection; any other value, such as the default 0, matches no branch and leaves the sprites
	/// as they are.
	/// </summary>
	void setDressupCharacter()
	{
		if (GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.firstCharacter){
			GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model1"));
			GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model1"));
			GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model1"));
		}
		else if (GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.secondCharacter){
			GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model2"));
			GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model2"));
			GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model2"));
		}
		else if (GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.thirdCharacter){
			GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model3"));
			GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model3"));
			GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model3"));
		}
		else if (GamePlayer.Instance.getPlayer() == GamePlayer.GameCharacters.fourthCharacter){
			GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model4"));
			GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model4"));
			GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName("model4"));
		}
	}
	/// <summary>
	/// Alpha 0 keeps the sprite invisible until addingEffectToBtns raises it.
	/// </summary>
	void colorOffItem(string itemName)
	{
		GameObject.Find (itemName).GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
	}
	/// <summary>
	/// The three tweens, queued with delays of 0, 0.1 and 0.3 s, stretch the item along x, then y,
	/// and settle at scale 1.
	/// </summary>
	void addScaletoToItem(string itemName)
	{
		iTween.ScaleTo(GameObject.Find (itemName),iTween.Hash("x", 1.05f, "y", 1.00f,"time", 1.0f, "easetype", iTween.EaseType.easeInOutElastic) );
		iTween.ScaleTo(GameObject.Find (itemName),iTween.Hash("x", 1.00f, "y", 1.05f,"time", 1.0f, "delay", 0.1f,"easetype", iTween.EaseType.easeInOutElastic) );
		iTween.ScaleTo(GameObject.Find (itemName),iTween.Hash("x", 1.00f,"y", 1.00f,"time", 1.0f, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutElastic));
		
	}
	IEnumerator addingEffectToBtns()
	{
		// A zero wait moves the fade to a later frame, after Start has returned.
		yield return new WaitForSeconds (0);
		// Only dressUpBtn's alpha is tested; all three start at 0 and rise together by 0.25, so
		// the loop runs four times: 0.25, 0.5, 0.75, 1.
		while(GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().color.a < 1)
		{
			Debug.Log (counter ++);
			GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().color = new Color (1,1,1, GameObject.Find ("dressUpBtn").GetComponent<tk2dSprite> ().color.a + 0.25f);
			GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().color = new Color (1,1,1, GameObject.Find ("spaBtn").GetComponent<tk2dSprite> ().color.a + 0.25f);
			GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().color = new Color (1,1,1, GameObject.Find ("makeUpBtn").GetComponent<tk2dSprite> ().color.a + 0.25f);

			yield return new WaitForSeconds (0.05f);
			
			// Runs once per fade step, so the frame tweens and the addEffect coroutine are started
			// four times.
			usingScaleTo();
		}
	}
	void usingScaleTo()
	{
		addScaletoToItem ("frame_Makeup");
		addScaletoToItem ("frame_Spa");
		addScaletoToItem ("frame_Dressup");
		StartCoroutine (addEffect ());
	}
	IEnumerator addEffect()
	{
		yield return new WaitForSeconds (0.2f);
		// Each frame moves between its current y and the given y in an endless ping-pong; the
		// different times and delays put the three out of step.
		iTween.MoveTo(GameObject.Find ("frame_Spa"),iTween.Hash("y", 0.36f,"time", 1.5f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find ("frame_Makeup"),iTween.Hash("y", -2.39f,"time", 1.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find ("frame_Dressup"),iTween.Hash("y", -2.38f,"time", 1.3f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	void onDressUpBtnClicked()
	{
		Application.LoadLevel (5);
		// The dress-up route alone records this screen as GameManager.previousScene.
		GameManager.previousScene = GameManager.GameScenes.categorySelection;
	}
	void onSpaBtnClicked()
	{
		// Spa, makeup and dress-up are build indices 3, 4 and 5, and back goes to 1.
		Application.LoadLevel (3);
	}
	void onMakeUpBtnClicked()
	{
		Application.LoadLevel (4);
	}
	void onBackBtnClicked()
	{
		Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
