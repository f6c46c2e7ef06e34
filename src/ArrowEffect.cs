/*
 * Pulses the object's x scale to 0.99 and back, linearly, forever.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour
{
	void Start ()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.99f,"loopType", iTween.LoopType.pingPong,"speed",0.05f,"easeType", iTween.EaseType.linear));	
	}
	
	void Update ()
	{
	
	}
}
