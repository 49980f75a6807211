// Stand-in for DOTween (DG.Tweening): DOVirtual, tweens of a plain value handed to a callback.
namespace DG.Tweening
{
	public static class DOVirtual
	{
		// Tweens a float from 'from' to 'to' and calls onVirtualUpdate with each new value.
		public static Tweener Float(float from, float to, float duration, TweenCallback<float> onVirtualUpdate)
		{
			return new Tweener(null, duration, () => p => onVirtualUpdate(from + (to - from) * p));
		}
	}
}
