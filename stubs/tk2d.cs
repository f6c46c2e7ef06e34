// Stand-in for 2D Toolkit (tk2d): sprites, sprite collections, text meshes, buttons and the camera.
// The art is not here: a collection is a blank placeholder that gives each sprite name an id of its
// own the first time it is asked for, so a sprite tells which name it shows.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : Object
{
	readonly List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!spriteNames.Contains(name)) {
			spriteNames.Add(name);
		}
		return spriteNames.IndexOf(name);
	}

	internal string NameOf(int spriteId)
	{
		return spriteId >= 0 && spriteId < spriteNames.Count ? spriteNames[spriteId] : null;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public tk2dSpriteCollectionData Collection;
	int spriteId = -1;

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	/// <summary>
	/// Host side: the name of the sprite shown, read from the current collection.
	/// </summary>
	public string spriteName { get { return Collection == null ? null : Collection.NameOf(spriteId); } }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dCamera : MonoBehaviour
{
	public static tk2dCamera Instance { get; internal set; }

	void Awake() { Instance = this; }
}

public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string ActionUp;

	/// <summary>
	/// Host side: the value that the scene wires to this button, sent with ActionUp.
	/// </summary>
	public object messageValue;

	/// <summary>
	/// Host side: a player's tap. Only the button of an active object that is enabled answers.
	/// </summary>
	public bool Tap()
	{
		if (!enabled || !gameObject.activeInHierarchy) {
			return false;
		}
		targetObject.SendMessage(ActionUp, messageValue);
		return true;
	}
}
