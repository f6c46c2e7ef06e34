/*
 * Rotates the object about a named axis after a half-second delay and removes this component once
 * the given time has passed. isSlideEffectDone is shared by all instances: it is set false when a
 * slide begins and true by rotateDone.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
	float angle;
	float time;
	float speed;
	string axis;

	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	public static bool isSlideEffectDone = true;
	void Start ()
	{

	}

	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone = false;

		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		// Waits out the tween's duration, then destroys only this component, not the GameObject.
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent <SlideEffect>());

	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	void Update ()
	{
	
	}
}
