/*
 * Grows the object to 1.1 times in x and y and back, one second per leg, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
	

	void Start ()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	
}
