/*
 * Runs the character selection screen. Start shows ads and decides whether to open the daily bonus
 * popup. After a 1.2 second delay, it resizes the box colliders of the four character buttons.
 * Each selection callback stores the chosen character in GamePlayer, clears the makeup choices in
 * GameManager and loads scene index 2. The third and fourth characters are chosen only when they
 * are unlocked. Back loads scene 0.
 */
using UnityEngine;
using System.Collections;
using System;

public class CharacterSelection : MonoBehaviour {
    private GameObject dailyBonusPopUp;
	void Start () {
        
        GameManager.Instance.showAds();
        getDailyBonusWindow();


        StartCoroutine(delayTimeBoxColliders());
	}
   


    IEnumerator delayTimeBoxColliders()
    {
        // Until this wait ends, the four buttons keep whatever collider bounds they already had.
        yield return new WaitForSeconds(1.2f);


        setBoxCollidersValues("girl2Btn", .36f, 1.72f, 1.62f, 2.44f);
        setBoxCollidersValues("girl1Btn", .09f, .20f, 1.28f, 3.52f);
        setBoxCollidersValues("girl3Btn", .59f, -.288f, 1.872f, 5.92f);
        setBoxCollidersValues("girl4Btn", .096f, .38f, 1.20f, 3.67f);
       
       

        
    }

    /// <summary>
    /// Every size gets a z of 0, which makes each collider flat. The named object must exist and
    /// have a BoxCollider, or this throws.
    /// </summary>
    private void setBoxCollidersValues( string itemName, float centerX,float centerY, float sizeX, float sizeY )
    {
        GameObject.Find(itemName).GetComponent<BoxCollider>().center = new Vector3(centerX, centerY, 0);
        GameObject.Find(itemName).GetComponent<BoxCollider>().size = new Vector3(sizeX, sizeY, 0);
        

    }
    /// <summary>
    /// Sets all six makeup categories to none, so each newly chosen character starts without
    /// makeup.
    /// </summary>
    void resetMakeup()
    {
        GameManager.currentBlushType = GameManager.Blush.none;
        GameManager.currentEyeLashType = GameManager.EyeLash.none;
        GameManager.currentLipstickType = GameManager.Lipstick.none;
        GameManager.currentEyeShadowType = GameManager.EyeShadow.none;
        GameManager.currentEyesType = GameManager.Eyes.none;
        GameManager.currentEyeLinerType = GameManager.EyeLiner.none;
    }
    void firstCharacterSelectionCB()
    {
        GamePlayer.Instance.setPlayer(GamePlayer.GameCharacters.firstCharacter);
        resetMakeup();
        Application.LoadLevel(2);
    }

    void secondCharacterSelectionCB()
    {
        GamePlayer.Instance.setPlayer(GamePlayer.GameCharacters.secondCharacter);
        resetMakeup();
        Application.LoadLevel(2);
    }

    void thirdCharacterSelectionCB()
    {
        // The button is also disabled while locked. This check means the callback does nothing if
        // it is still reached.
        if (GamePlayer.Instance.isCharacter3Unlocked() || GamePlayer.Instance.isAllItemsUnlocked()) {
            GamePlayer.Instance.setPlayer(GamePlayer.GameCharacters.thirdCharacter);
            resetMakeup();
            Application.LoadLevel(2);
        }
    }

    void fourthCharacterSelectionCB()
    {
        if (GamePlayer.Instance.isCharacter4Unlocked() || GamePlayer.Instance.isAllItemsUnlocked()) {
            GamePlayer.Instance.setPlayer(GamePlayer.GameCharacters.fourthCharacter);
            resetMakeup();
            Application.LoadLevel(2);

        }
    }

    void onBackBtnClicked()
    {
        Application.LoadLevel(0);
    }

    void enabledBtn(string name,bool enable) {
        GameObject.Find(name).GetComponent<tk2dButton>().enabled = enable;
     }

    /// <summary>
    /// Opens the popup unless the last claim was made on the same day and was already taken. The
    /// streak is kept after one day apart and reset after two or more.
    /// </summary>
    void getDailyBonusWindow()
    {
        int lastDay = GamePlayer.Instance.getLastClaimDay();
        // A last claim day of 0 means the streak has not started, so the popup is always shown.
        if (lastDay == 0)
        {
            GamePlayer.Instance.setIsClaimed(false);
            dailyBonusPopUp = ((GameObject)Instantiate(Resources.Load("Prefabs/DailyBonus")));
        }
        else {
            long oldDate = GamePlayer.Instance.getLastClaimTime();
            

            // Subtracting the stored binary time from the current one and reading the difference
            // with FromBinary gives a date counted from 1 January of year 1. For example, about 36
            // hours apart reads as Day 2.
            long newDate = DateTime.Now.ToBinary();

            long result = newDate - oldDate;

            // A stored time later than now resets the streak and offers the bonus again.
            if (result < 0)
            {
                GamePlayer.Instance.resetClaimDay();
                GamePlayer.Instance.setIsClaimed(false);
                dailyBonusPopUp = ((GameObject)Instantiate(Resources.Load("Prefabs/DailyBonus")));
            }
            else
            {
                DateTime dateTime = DateTime.FromBinary(result);
                // Day 3 or later, or any later month or year, means at least two full days have
                // passed. That resets the streak.
                if (dateTime.Year > 1 || dateTime.Month > 1 || dateTime.Day >= 3)
                {
                   GamePlayer.Instance.resetClaimDay();
                    GamePlayer.Instance.setIsClaimed(false);
                    dailyBonusPopUp = ((GameObject)Instantiate(Resources.Load("Prefabs/DailyBonus")));
                }
                else if (dateTime.Year <= 1 && dateTime.Month <= 1 && dateTime.Day >= 2 && dateTime.Day < 3)
                {
                    // Day 2 means between one and two days have passed. The streak is kept and a
                    // new claim is allowed.
                    GamePlayer.Instance.setIsClaimed(false);
                    dailyBonusPopUp = ((GameObject)Instantiate(Resources.Load("Prefabs/DailyBonus")));
                }
                else if( GamePlayer.Instance.isBonusClaimed() )
                {
                    // Day 1 means under a day has passed. If today's bonus was taken, no popup
                    // appears.
                    Debug.Log("Daily Bonus Already Claimed");
                }
                else
                {
                     // Under a day has passed but the bonus is unclaimed, so the popup is offered
                     // again.
                     dailyBonusPopUp = ((GameObject)Instantiate(Resources.Load("Prefabs/DailyBonus")));
                }


            }
        }
    }
	void Update () {
	
	}
}
