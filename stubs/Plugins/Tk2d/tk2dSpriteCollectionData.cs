// Stand-in for 2D Toolkit: tk2dSpriteCollectionData, a sprite atlas, here just the names of its sprites by id.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public string[] spriteNames = new string[0];

	public bool IsValidSpriteId(int id)
	{
		return id >= 0 && id < spriteNames.Length;
	}
}
