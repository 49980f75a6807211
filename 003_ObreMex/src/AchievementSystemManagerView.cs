/*
 * Decides which achievements a reported count earns and dispatches each one on the achievement
 * signal. It also submits leaderboard scores to Google Play Game Services through Prime31 and
 * fires a leaderboard refresh signal. Check requests are routed by achievement id to one of two
 * checkers. Ids other than the five jump and trippastic ones fall into the default case and do
 * nothing.
 */
using UnityEngine;
using Prime31;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

public class AchievementSystemManagerView : View{
	private const int SUPER_JUMP_TIER_1 = 10;
	private const int MEGA_JUMP_TIER_2 = 25;
	private const int EXTREME_JUMP_TIER_3 = 50;
	private const int DOUBLE_TRIPPASTIC_NUMBER = 2;
	private const int TRIPLE_TRIPPASTIC_NUMBER = 3;

	[Inject]
	public AchieveAchievementSignal achieveAchievementSignal{get;set;}
	
	[Inject]
	public LeaderboardL1UpdateSignal leaderboardL1UpdateSignal{get;set;}
	
	public AchievementSystemManagerView(){
		
	}
	
	public void JustAchieveIt(IDAchievements idAchievement){
		achieveAchievementSignal.Dispatch(idAchievement);
	}
	
	public void CheckIfThisAchievementWasAchieved(IDAchievements idAchievement, AchievementCheckerInfoObj acio){
		switch (idAchievement) {
			case IDAchievements.A6_SUPER_JUMP:
			case IDAchievements.A7_MEGA_JUMP:
			case IDAchievements.A8_EXTREME_JUMP:
				JumpAchieverChecker(acio.IntVar);
				break;
			case IDAchievements.A9_DOUBLE_TRIPPASTIC:
			case IDAchievements.A10_TRIPLE_TRIPPASTIC:
				DoubleAndTripleTrippasticChecker(acio.IntVar);
				break;
			default:
				break;
			}
	}
	
	/// <summary>
	/// Tiers are tested highest first with strict greater-than, and every lower tier is dispatched
	/// too: 26 jumps yields super and mega, while exactly 10 yields nothing.
	/// </summary>
	private void JumpAchieverChecker(int jumps){
			if(jumps> EXTREME_JUMP_TIER_3){
				achieveAchievementSignal.Dispatch(IDAchievements.A6_SUPER_JUMP);
				achieveAchievementSignal.Dispatch(IDAchievements.A7_MEGA_JUMP);
				achieveAchievementSignal.Dispatch(IDAchievements.A8_EXTREME_JUMP);
			} else if(jumps> MEGA_JUMP_TIER_2){
				achieveAchievementSignal.Dispatch(IDAchievements.A6_SUPER_JUMP);
				achieveAchievementSignal.Dispatch(IDAchievements.A7_MEGA_JUMP);
			} else if(jumps> SUPER_JUMP_TIER_1){
				achieveAchievementSignal.Dispatch(IDAchievements.A6_SUPER_JUMP);
			} 
	}
	
	/// <summary>
	/// Only exact matches count: 3 dispatches double and triple, 2 dispatches double, and any other
	/// count, including 4, dispatches nothing.
	/// </summary>
	private void DoubleAndTripleTrippasticChecker(int cntInSingleMove){
			if(cntInSingleMove == TRIPLE_TRIPPASTIC_NUMBER){
				achieveAchievementSignal.Dispatch(IDAchievements.A9_DOUBLE_TRIPPASTIC);
				achieveAchievementSignal.Dispatch(IDAchievements.A10_TRIPLE_TRIPPASTIC);
			} else if(cntInSingleMove == DOUBLE_TRIPPASTIC_NUMBER){
				achieveAchievementSignal.Dispatch(IDAchievements.A9_DOUBLE_TRIPPASTIC);
			} 
	}

	#region Leaderboards methods
	/// <summary>
	/// The argument order is swapped for the plugin call, which takes the leaderboard id first.
	/// </summary>
	public void ReportLeaderboardScore(long score, string idLeaderboard){
		PlayGameServices.submitScore(idLeaderboard, score);
	}
	
	public void updateLeaderboards(){
		 leaderboardL1UpdateSignal.Dispatch();
	}
	#endregion
}
