// Stand-in for DOTween (DG.Tweening): the control extensions of a tween; like DOTween's, they take a null tween (one never made) and do nothing.
namespace DG.Tweening
{
	public static class TweenExtensions
	{
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t != null) t.KillTween(complete);
		}
	}
}
