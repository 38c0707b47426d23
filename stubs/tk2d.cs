// Small working replacement for the 2D Toolkit types the scripts name, which cannot be had here:
// a sprite that shows one sprite id of its collection, and the collection type itself.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}

public class tk2dSprite : MonoBehaviour
{
	/// <summary>The sprite id now shown.</summary>
	public int spriteId;

	public void SetSprite (int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}
