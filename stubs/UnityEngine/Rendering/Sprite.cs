// Stand-in for the Unity engine: Sprite, an image asset (no pixels here).
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
	}
}
