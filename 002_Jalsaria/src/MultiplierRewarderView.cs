/*
 * Records the sides whose multiplier reaches 10 after a trip and pays a coin reward once all trips
 * have ended. If every side's current factor is 10, all sides are rewarded and the MULTI_TEN
 * achievement is dispatched. Otherwise only the recorded sides are rewarded. Init must run first,
 * because it loads the side count and allSides from matrixBoxes.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using SuperInvoke = ObreMex.SuperInvoke;

public class MultiplierRewarderView : View {
	const int REWARD_FACTOR = 10;
	const int REWARD_COINS_AMOUNT = 20;

	private List<int> allSides;
	private int sides;

	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }

	[Inject]
	public IMatrixMultiplier matrixMultiplier { get; set; }

	[Inject]
	public EarnCoinsInGPSignal EarnCoinsInGpSignal { get; set; }
	
	[Inject]
	public PlayEarnCoinsInGPAnimationDDDSignal playEarnCoinsInGPAnimationDDDSignal { get; set; }

	[Inject]
	public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal { get; set; }

	[Inject]
	public AchieveAchievementDDDSignal achieveAchievementDDDSignal { get; set; }

	private readonly List<int> sidesToReward = new List<int>();
	
	
	public void Init(){
		sides = matrixBoxes.getNumberOfSides ();
		allSides = GetAllSides ();
	}

	public void TripHappened(TripInfoTO tripInfoTo){
		// Equality works because MatrixMultiplier caps factors at 10. A side that reaches 10 in
		// two trips before the end is added twice.
		if (tripInfoTo.MultiplierStateAfterTris.Factor == REWARD_FACTOR) {
			sidesToReward.Add(tripInfoTo.TrisSide);
		}
	}

	public void AllTripEnded(){
		if (ThereIsAtLeastOneRewardToGrant()) {

			if(AreAllMultiplierOnRewardedFactor()){

				// The reward is paid 0.1s later, while the achievement is dispatched straight
				// away.
				SuperInvoke.SuperInvoke.Run(()=>{
					GrantRewards(allSides.ToArray());
				}, 0.1f);
				achieveAchievementDDDSignal.Dispatch(IDAchievements.MULTI_TEN);
			}else{
				// The list is copied because it is cleared below before the delayed lambda runs;
				// without the copy, GrantRewards would see an empty list.
				int[] tempSidesToReward = sidesToReward.ToArray();
				SuperInvoke.SuperInvoke.Run(()=>{
					GrantRewards (tempSidesToReward);
				}, 0.1f);
			}

			sidesToReward.Clear ();
		}
		
	}

	/// <summary>
	/// The parameter shadows the sides count field and holds the side indices to pay.
	/// </summary>
	private void GrantRewards(int[] sides){

		coinsManagerOperationsDDDSignal.Dispatch (new CoinsManagerTO (
				IDCoinsManagerOperation.MULTI_REWARD, 
				sides
			)
		);
	}

	private bool ThereIsAtLeastOneRewardToGrant(){
		return sidesToReward.Count > 0;
	}

	private bool AreAllMultiplierOnRewardedFactor(){
		bool all = true;
		for (int side = 0; side < sides; side++) {
			// This reads the live matrix rather than the recorded list: with 4 sides all at 10, it
			// returns true even if only one side was recorded this round.
			all &= matrixMultiplier.getMultiplierFactor(side) == REWARD_FACTOR;
		}
		return all;
	}

	private List<int> GetAllSides(){
		List<int> sides = new List<int>();
		for(int m=0; m < this.sides; m++){
			sides.Add(m);
		}
		return sides;
	}

}
