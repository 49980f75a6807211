// Stand-in for DOTween (DG.Tweening): the easing functions behind Ease (Penner's equations).
using System;

namespace DG.Tweening
{
	/// <summary>
	/// Maps a tween's linear progress to its eased progress, clamped to 0 and 1 at the ends; Back
	/// and Elastic use fixed constants here, whereas DOTween lets a tween set their overshoot,
	/// amplitude and period.
	/// </summary>
	internal static class EaseCurves
	{
		private const float BackC1 = 1.70158f;
		private const float BackC3 = BackC1 + 1f;
		private const float ElasticC4 = (float)(2 * Math.PI / 3);

		// Maps the linear progress t (0..1) to the eased progress; Back and Elastic overshoot.
		public static float Evaluate(Ease ease, float t)
		{
			if (t <= 0f) return 0f;
			if (t >= 1f) return 1f;
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InSine: return 1f - MathF.Cos(t * MathF.PI / 2f);
				case Ease.OutSine: return MathF.Sin(t * MathF.PI / 2f);
				case Ease.InOutSine: return -(MathF.Cos(MathF.PI * t) - 1f) / 2f;
				case Ease.InQuad: return t * t;
				case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
				case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - MathF.Pow(-2f * t + 2f, 2f) / 2f;
				case Ease.OutCubic: return 1f - MathF.Pow(1f - t, 3f);
				case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - MathF.Pow(-2f * t + 2f, 3f) / 2f;
				case Ease.InQuart: return t * t * t * t;
				case Ease.OutQuint: return 1f - MathF.Pow(1f - t, 5f);
				case Ease.OutExpo: return 1f - MathF.Pow(2f, -10f * t);
				case Ease.InCirc: return 1f - MathF.Sqrt(1f - t * t);
				case Ease.OutCirc: return MathF.Sqrt(1f - (t - 1f) * (t - 1f));
				case Ease.InBack: return BackC3 * t * t * t - BackC1 * t * t;
				case Ease.OutBack: return 1f + BackC3 * MathF.Pow(t - 1f, 3f) + BackC1 * MathF.Pow(t - 1f, 2f);
				case Ease.OutElastic: return MathF.Pow(2f, -10f * t) * MathF.Sin((t * 10f - 0.75f) * ElasticC4) + 1f;
				case Ease.OutBounce: return OutBounce(t);
				default: return t;
			}
		}

		private static float OutBounce(float t)
		{
			const float n1 = 7.5625f;
			const float d1 = 2.75f;
			if (t < 1f / d1) return n1 * t * t;
			if (t < 2f / d1) { t -= 1.5f / d1; return n1 * t * t + 0.75f; }
			if (t < 2.5f / d1) { t -= 2.25f / d1; return n1 * t * t + 0.9375f; }
			t -= 2.625f / d1;
			return n1 * t * t + 0.984375f;
		}
	}
}
