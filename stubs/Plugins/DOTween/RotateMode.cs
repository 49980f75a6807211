// Stand-in for DOTween (DG.Tweening): RotateMode, how a rotation tween reaches its end angles.
namespace DG.Tweening
{
	public enum RotateMode
	{
		// Each axis takes the shortest way to the end angle (never more than 180 degrees).
		Fast,
		// Each axis turns by the full difference between start and end angle, whole turns included.
		FastBeyond360
	}
}
