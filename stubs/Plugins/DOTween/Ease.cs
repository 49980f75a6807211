// Stand-in for DOTween (DG.Tweening): Ease, the easing curves the game picks for its tweens.
namespace DG.Tweening
{
	public enum Ease
	{
		Linear,
		InSine,
		OutSine,
		InOutSine,
		InQuad,
		OutQuad,
		InOutQuad,
		OutCubic,
		InOutCubic,
		InQuart,
		OutQuint,
		OutExpo,
		InCirc,
		OutCirc,
		InBack,
		OutBack,
		OutElastic,
		OutBounce
	}
}
