// Stand-in for DOTween (DG.Tweening): the DO… shortcuts of DOTween's 2D Toolkit module (tk2d sprite colour and scale).
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensionsTk2d
	{
		public static Tweener DOFade(this tk2dBaseSprite target, float endValue, float duration)
		{
			return ShortcutExtensions.AlphaTo(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOColor(this tk2dBaseSprite target, Color endValue, float duration)
		{
			return ShortcutExtensions.ColorTo(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOScale(this tk2dBaseSprite target, Vector3 endValue, float duration)
		{
			return ShortcutExtensions.VectorTo(target, () => target.scale, v => target.scale = v, endValue, duration);
		}

		public static Tweener DOScaleY(this tk2dBaseSprite target, float endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				float from = target.scale.y;
				return p =>
				{
					Vector3 s = target.scale;
					target.scale = new Vector3(s.x, TweenValues.Lerp(from, endValue, p), s.z);
				};
			});
		}
	}
}
