using strange.extensions.mediation.impl;

/// <summary>
/// Turns each coin operation of the level into coins earned in play, the matching coin animation
/// and the coin sound. Amounts come from GameConstants.CoinsInGP.
/// </summary>
public class CoinsManagerView : View
{
	[Inject]
	public EarnCoinsInGPSignal earnCoinsInGPSignal { get; set; }

	[Inject]
	public PlayEarnCoinsInGPAnimationDDDSignal playEarnCoinsInGPAnimationDDDSignal { get; set; }

	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

	public void Init()
	{
	}

	/// <summary>
	/// The values are the trip side for the trip operations, the rewarded sides for the multiplier
	/// reward and the stars for the fountain of the level passed panel.
	/// </summary>
	public void DoOperation(CoinsManagerTO coinsManagerTO)
	{
		switch (coinsManagerTO.Operation)
		{
			case IDCoinsManagerOperation.NUMBER_TRIP_CONSEQ:
				EarnOnSide(coinsManagerTO.Values[0], GameConstants.CoinsInGP.COINS_EARNED_FOR_NUMBER_TRIP);
				playSoundFxDDDSignal.Dispatch(SoundIDs.CoinSound);
				break;
			case IDCoinsManagerOperation.CNT_CONSEQ:
				EarnOnSide(coinsManagerTO.Values[0], GameConstants.CoinsInGP.COINS_EARNED_FOR_CNT);
				playSoundFxDDDSignal.Dispatch(SoundIDs.CoinSound);
				break;
			case IDCoinsManagerOperation.CNT_ANIM:
				// One step of the gate number's climb; the step plays its own tone, so no coin
				// sound here.
				Earn(EarnedCoinsAnimZone.Gate, GameConstants.CoinsInGP.COINS_EARNED_FOR_EACH_CNT_JUMP);
				break;
			case IDCoinsManagerOperation.MULTI_REWARD:
				foreach (int side in coinsManagerTO.Values)
				{
					EarnOnSide(side, GameConstants.CoinsInGP.MULTIPLIER_REWARD_COINS_AMOUNT);
				}
				playSoundFxDDDSignal.Dispatch(SoundIDs.CoinSound);
				break;
			case IDCoinsManagerOperation.FONTANA_LEV_PASSED_PANEL:
				// The level is over: the panel counts its own coins, only the sound goes with its
				// fountain.
				playSoundFxDDDSignal.Dispatch(SoundIDs.CoinSound);
				break;
		}
	}

	private void EarnOnSide(int side, int coins)
	{
		Earn(EarnedCoinsAnimZonesBijector.GetAnimZoneFromSideNumber(side), coins);
	}

	private void Earn(EarnedCoinsAnimZone zone, int coins)
	{
		earnCoinsInGPSignal.Dispatch(coins);
		playEarnCoinsInGPAnimationDDDSignal.Dispatch(zone, coins);
	}
}
