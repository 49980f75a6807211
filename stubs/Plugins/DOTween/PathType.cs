// Stand-in for DOTween (DG.Tweening): PathType, straight or curved segments between path waypoints.
namespace DG.Tweening
{
	public enum PathType
	{
		Linear,
		CatmullRom
	}
}
