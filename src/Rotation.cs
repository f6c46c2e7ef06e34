using UnityEngine;

public class Rotation : MonoBehaviour
{
	void Start ()
	{
		gameObject.transform.Rotate (new Vector3(0f,0f,5f));
		// Adds -15000° to the +5° start at 750°/s, about 20 s of linear spin (roughly 41.7 turns),
		// played once.
		iTween.RotateAdd (gameObject, iTween.Hash ("z", -15000f,  "speed", 750f, "easeType", iTween.EaseType.linear));
	}

	void Update ()
	{
	
	}
}
