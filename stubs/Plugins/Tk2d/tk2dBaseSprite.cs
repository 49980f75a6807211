// Stand-in for 2D Toolkit: tk2dBaseSprite, a sprite component that holds its sprite id, collection, colour, scale and sorting order (no drawing).
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public Vector3 scale = new Vector3(1f, 1f, 1f);
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection;

	// Shows the sprite of that id in the current collection.
	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}

	// Shows the sprite of that id in another collection.
	public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
	{
		Collection = newCollection;
		spriteId = newSpriteId;
	}
}
