/*
 * Runs the title screen. Start plays the SoundManager audio, hides the title and starts a chain of
 * animations, and the button handlers change scene, toggle sound, show a rewarded video or hand
 * rating to GameManager. The chain runs animateTitle, then animateLogo, then animateNextBtn, and
 * iTween calls addEffects when the sound buttons finish moving.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	float counter;
	public GameObject soundBtns;
	public GameObject rateUsBtn;

	// Use this for initialization
	void Start () {

		// On the first launch, the first access to GamePlayer.Instance writes the defaults.
		GameManager.Instance.language=false;
		GameObject.Find("SoundManager").GetComponent<AudioSource>().Play ();
		GameObject.Find ("title").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		StartCoroutine (animateTitle());
		// Shows the button that matches GamePlayer.isMute, which carries the choice between scenes
		// in memory.
		toggleSoundBtn ();
	}	
	/// <summary>
	/// Waits 1 s, then raises alpha by 0.05 every 0.05 s: 20 steps, about 1 s. Once the title is
	/// shown, the logo and button tweens start.
	/// </summary>
	IEnumerator animateTitle()
	{
		yield return new WaitForSeconds (1);
		while(GameObject.Find ("title").GetComponent<tk2dSprite>().color.a < 1)
		{
			Debug.Log (counter ++);
			GameObject.Find ("title").GetComponent<tk2dSprite>().color = new Color (1,1,1, GameObject.Find ("title").GetComponent<tk2dSprite>().color.a + 0.05f);
			yield return new WaitForSeconds (0.05f);
			
		}
		animateLogo();
	}
	void animateLogo()
	{
		// Three scale tweens queued with delays of 0, 0.1 and 0.3 s stretch the title along x,
		// then y, and end at scale 1 by 1.
		iTween.ScaleTo(GameObject.Find ("title"),iTween.Hash("x", 1.05f, "y", 1.00f,"time", 1.0f, "easetype", iTween.EaseType.easeInOutElastic) );
		iTween.ScaleTo(GameObject.Find ("title"),iTween.Hash("x", 1.00f, "y", 1.05f,"time", 1.0f, "delay", 0.1f,"easetype", iTween.EaseType.easeInOutElastic) );
		iTween.ScaleTo(GameObject.Find ("title"),iTween.Hash("x", 1.00f,"y", 1.00f,"time", 1.0f, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutElastic));
		
		animateNextBtn ();
	}
	void animateNextBtn()
	{
		iTween.MoveTo(GameObject.Find ("playbtn"),iTween.Hash("x", -0.08f, "y", -2.76f,"time", 1.0f, "delay", 1.0f, "easetype", iTween.EaseType.easeInOutBounce));
		// Only this tween has an oncomplete, so addEffects runs once, when the sound buttons land
		// after 1 s, while the play button is still moving until about 2 s.
		iTween.MoveTo(soundBtns,iTween.Hash("x", -1.94f, "y", -4f,"time", 1.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "oncomplete", "addEffects", "oncompletetarget", this.gameObject));
		iTween.MoveTo(rateUsBtn,iTween.Hash("x", 1.94f, "y", -4f,"time", 1.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear));
	}
	void addEffects()
	{
		GameObject.Find ("playbtn").AddComponent<ScaleBtnEffect> ();
		soundBtns.AddComponent<ButtonEffect>();
		// Rocks the title to -3 on z and back, with no end.
		iTween.RotateTo(GameObject.Find ("title"),iTween.Hash("z", -3f,"loopType", iTween.LoopType.pingPong, "speed", 5.0f, "easeType", iTween.EaseType.linear));
		
	}
	/// <summary>
	/// Child 0 shows while sound is on and child 1 while muted, so the order of children in the
	/// scene decides which button is which.
	/// </summary>
	void toggleSoundBtn()
	{
		if (!GamePlayer.isMute) {
			soundBtns.transform.GetChild (0).gameObject.SetActive (true);
			soundBtns.transform.GetChild (1).gameObject.SetActive (false);
		
		}
		else 
		{
			soundBtns.transform.GetChild (1).gameObject.SetActive (true);
			soundBtns.transform.GetChild (0).gameObject.SetActive (false);
		
		}
	}
	void onPlayBtnClicked()
	{
		Application.LoadLevel (1);
	}
	void onMoreGamesBtnClicked()
	{
		Debug.Log ("RateBtn");
	}
	/// <summary>
	/// Unmutes the AudioSource and clears isMute; onUnMuteBtnClicked below does the reverse.
	/// </summary>
	void onMuteBtnClicked()
	{
		GameObject.Find("SoundManager").GetComponent<AudioSource>().mute = false;
		GamePlayer.unMuteSounds ();
		toggleSoundBtn ();
	}
	void onUnMuteBtnClicked()
	{
		GameObject.Find("SoundManager").GetComponent<AudioSource>().mute = true;
		GamePlayer.muteSounds ();
		toggleSoundBtn ();
	}
	void chartboostAdsBtn()
	{
		// Shows a rewarded video at the default location, then requests the next one into cache.
		ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.cacheRewardedVideo (ChartboostSDK.CBLocation.Default);
		Debug.Log ("Cb1");
	}
	void onClickedRateUsBtn()
	{
		GameManager.Instance.rateUS ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
