// Stand-in for DOTween (DG.Tweening): PathMode, the orientation mode of a path (no orientation is applied here).
namespace DG.Tweening
{
	public enum PathMode
	{
		Full3D,
		TopDown2D
	}
}
