/*
 * Shows the player's coin total in a tk2dTextMesh at Start and whenever updateToolBarCoins is
 * called, and toggles the buy-coins panel, requesting an interstitial both when it opens and when
 * it closes.
 */
using UnityEngine;

public class ToolBarController : MonoBehaviour
{
	public GameObject coins,buyCoins;
	public void updateToolBarCoins()
	{
		coins.GetComponent<tk2dTextMesh> ().text = string.Empty + GamePlayer.Instance.getTotalCoins();
	}

	void Start ()
	{
		coins.GetComponent<tk2dTextMesh> ().text = string.Empty + GamePlayer.Instance.getTotalCoins();
	}
	
	
	void Update ()
	{
	
	}

	public void hideBuyCoins()
	{
		GameManager.Instance.showAds ();
		buyCoins.gameObject.SetActive (false);
	}

	public void showBuyCoins()
	{
		buyCoins.gameObject.SetActive (true);
		GameManager.Instance.showAds ();
	}
}
