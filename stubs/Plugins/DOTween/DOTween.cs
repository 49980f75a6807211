// Stand-in for DOTween (DG.Tweening): DOTween, the entry point that makes sequences.
namespace DG.Tweening
{
	public static class DOTween
	{
		// The ease of a tweener that is given none.
		internal const Ease defaultEaseType = Ease.OutQuad;

		// An empty sequence, playing; tweens are added with Append, Join, Insert.
		public static Sequence Sequence()
		{
			return new Sequence();
		}
	}
}
