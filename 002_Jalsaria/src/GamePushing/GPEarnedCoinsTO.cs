/*
 * Plain holder for three coin figures: GPBaseCoinsEarned, CoinsFromStars and the AnyCoinsFromStars
 * flag.
 */
namespace GamePushing
{
	public class GPEarnedCoinsTO
	{
		public GPEarnedCoinsTO() {}

		public int GPBaseCoinsEarned{get;set;}

		public int CoinsFromStars{get;set;}

		public bool AnyCoinsFromStars{get;set;}
	}
}
