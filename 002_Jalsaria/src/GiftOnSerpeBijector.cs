/*
 * Maps specific level numbers to the stit rewarded there; a lookup for a level without a gift
 * throws KeyNotFoundException.
 */
using System.Collections.Generic;

public class GiftOnSerpeBijector
{
    static readonly Dictionary<int, IDStit> giftOnSerpeBij = new Dictionary<int, IDStit>()
    {
		{2, IDStit.BRICK_5},
		{6, IDStit.BRICK_5},
		{14, IDStit.BRICK_5},
		{16, IDStit.BRICK_5},
		{25, IDStit.BRICK_5}
    };

	public static IDStit GetRewardStitFromLevelNumber(int levelNumber)
	{
		if(!giftOnSerpeBij.ContainsKey(levelNumber))
			throw new KeyNotFoundException("Non è previsto nessun gift per questo livello");

		return giftOnSerpeBij[levelNumber];
	}
}
