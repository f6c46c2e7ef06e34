/*
 * Locks or unlocks the third and fourth character buttons. Each one is locked by disabling its
 * tk2dButton and showing a lock object. Start sets the initial state from GamePlayer's unlock
 * flags and hands this game object to GamePlayer. unlockCharacter only ever opens a slot. Array
 * index 0 is the third character and index 1 is the fourth.
 */
using UnityEngine;

public class BuyCharacter : MonoBehaviour {

	public GameObject[] locks;
	public GameObject[] charactersBtns;
	void Start() {

		GamePlayer.Instance.setBuyCharacterGO (gameObject);

		// Unlocking all items also opens each character, even if its own flag is unset.
		if (GamePlayer.Instance.isCharacter3Unlocked() || GamePlayer.Instance.isAllItemsUnlocked()) {
			charactersBtns [0].GetComponent<tk2dButton> ().enabled = true;
			locks[0].SetActive(false);
		} else {
			charactersBtns [0].GetComponent<tk2dButton> ().enabled = false;
			locks[0].SetActive(true);
		}
		if (GamePlayer.Instance.isCharacter4Unlocked() || GamePlayer.Instance.isAllItemsUnlocked()) {
			charactersBtns [1].GetComponent<tk2dButton> ().enabled = true;
			locks[1].SetActive(false);
		} else {
			charactersBtns [1].GetComponent<tk2dButton> ().enabled = false;
			locks[1].SetActive(true);
		}




	}
	/// <summary>
	/// Never locks a slot again. The first and second characters fall to default and change
	/// nothing.
	/// </summary>
	public void unlockCharacter(GamePlayer.GameCharacters character) {
		Debug.Log("Norromex | character");
		switch (character) {
		default: 
			break;
			case GamePlayer.GameCharacters.thirdCharacter:
			Debug.Log("Norromex | character 3");
			charactersBtns [0].GetComponent<tk2dButton> ().enabled = true;
			locks[0].SetActive(false);
			break;
		case GamePlayer.GameCharacters.fourthCharacter:
			Debug.Log("Norromex | character 4");
			charactersBtns [1].GetComponent<tk2dButton> ().enabled = true;
			locks[1].SetActive(false);
			break;

		}
	}

	void Update () {
	
	}
}
