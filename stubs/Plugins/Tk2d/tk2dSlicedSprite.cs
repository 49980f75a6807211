// Stand-in for 2D Toolkit: tk2dSlicedSprite, a nine-sliced sprite that also holds its size.
using UnityEngine;

public class tk2dSlicedSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}
