/*
 * Bobs the object 0.2 units down and back every half second, setting z to 0.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{

	void Start ()
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x,gameObject.transform.position.y -0.2f,0),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));	

	}
}
