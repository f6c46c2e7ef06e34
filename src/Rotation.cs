using UnityEngine;

public class Rotation : MonoBehaviour
{
	void Start ()
	{
		gameObject.transform.Rotate (new Vector3(0f,0f,5f));
		// From +5° to -15000° is 15005° at 750°/s, about 20 s of linear spin (roughly 41.7 turns),
		// played once.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -15000f,  "speed", 750f, "easeType", iTween.EaseType.linear));
	}

	void Update ()
	{
	
	}
}
