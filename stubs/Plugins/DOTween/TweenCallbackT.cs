// Stand-in for DOTween (DG.Tweening): TweenCallback<T>, a callback that receives the tweened value.
namespace DG.Tweening
{
	public delegate void TweenCallback<in T>(T value);
}
