// Stand-in for DOTween (DG.Tweening): TweenCallback, the callback called by a tween.
namespace DG.Tweening
{
	public delegate void TweenCallback();
}
