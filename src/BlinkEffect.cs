/*
 * Makes the object's tk2dSprite blink by switching its alpha between 0 and 1, holding each state a
 * random 0–1 seconds, with each cycle starting a new coroutine for the next.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour
{
	float time;
	void Start ()
	{
		StartCoroutine (blinkEffect ());
	}
	
	void Update ()
	{
	
	}

	IEnumerator blinkEffect()
	{
		gameObject.GetComponent <tk2dSprite> ().color = new Color (1f, 1f,  1f, 0f);
		time= Random.Range(0f,1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent <tk2dSprite> ().color = new Color (1f, 1f,  1f, 1f);
		time= Random.Range(0f,1f);
		yield return new WaitForSeconds (time);
		StartCoroutine (blinkEffect ());
	}
}
