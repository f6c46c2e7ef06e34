/*
 * Runs the daily bonus popup. Start shows ads, creates the toolbar and shows the coin total. Every
 * reward slot is locked except the one whose index is GamePlayer's last claim day. Claiming adds
 * the bonus through GamePlayer, refreshes the coins and locks every slot again. Closing hides the
 * toolbar and the popup.
 */
using UnityEngine;

public class DailyBonus : MonoBehaviour
{
    public GameObject[] items;
    public GameObject toolBar;
    void Start()
    {
        GameManager.Instance.showAds();
        toolBar = ((GameObject)Instantiate(Resources.Load("Prefabs/ToolBarPopUp")));
        GameObject.Find("totalCoins").GetComponent<tk2dTextMesh>().text = "" + GamePlayer.Instance.getTotalCoins();
        // Used directly as an index into items, so it must be between 0 and items.Length - 1.
        int currentItem = GamePlayer.Instance.getLastClaimDay();
        disableAllButtons();
        enableButton(currentItem);
        // GameObject.Find returns only active objects, so after this line a later Find for "buyUI"
        // returns null.
        GameObject.Find("buyUI").SetActive(false);
     
    }
	
	void Update () {
	
	}
    void disableAllButtons()
    {
        for (int i = 0; i < items.Length; i++)
        {
            // Child 0 holds the button and child 1 is the lock overlay. A slot counts as locked
            // when its button is disabled and its overlay is shown.
            items[i].transform.GetChild(0).GetComponent<tk2dButton>().enabled = false;
            items[i].transform.GetChild(1).gameObject.SetActive(true);

        }
    }
    void enableButton(int item)
    {
        items[item].transform.GetChild(0).GetComponent<tk2dButton>().enabled = true;
        items[item].transform.GetChild(1).gameObject.SetActive(false);
    }

    void getDailyBonus(int day)
    {
        GamePlayer.Instance.claimDailyBonus();
        GameObject.Find("totalCoins").GetComponent<tk2dTextMesh>().text = "" + GamePlayer.Instance.getTotalCoins();
        // Locks every slot so the same popup cannot be claimed twice.
        disableAllButtons();

    }

    void onCloseBtnClicked()
    {
        
        toolBar.SetActive(false);
        gameObject.SetActive(false);
    }
}
