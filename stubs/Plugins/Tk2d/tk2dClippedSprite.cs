// Stand-in for 2D Toolkit: tk2dClippedSprite, a sprite that also holds the part of it shown (0..1 of each side).
using UnityEngine;

public class tk2dClippedSprite : tk2dBaseSprite
{
	public Rect ClipRect = new Rect(0f, 0f, 1f, 1f);
}
