/*
 * Bridges injected signals to the injected achievement view. OnRegister subscribes one private
 * handler to each of the four signals, and OnRemove unsubscribes the same four. Each handler only
 * forwards its arguments to the matching view method. Nothing here holds state beyond the injected
 * references.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;

public class AchievementSystemManagerMediator : Mediator
{
 
	[Inject]
	public AchievementSystemManagerView achievementSystemCheckerView{get;set;}
	
	[Inject]
	public Check4AchievementDDDSignal check4AchievementDDDSignal{get;set;}
	
	[Inject]
	public AchieveAchievementDDDSignal achieveAchievementDDDSignal{get;set;}
	
	
	[Inject]
	public LeaderboardReportScoreDDDSignal leaderboardReportScoreDDDSignal{get;set;}
	
	[Inject]
	public UpdateLeaderboardsDDDSignal updateLeaderboardsDDDSignal{get;set;}
	
	public AchievementSystemManagerMediator(){
		
	}
	
	public override void OnRegister	(){
		check4AchievementDDDSignal.AddListener(checkAchievement);
		achieveAchievementDDDSignal.AddListener(achieveIt);
		leaderboardReportScoreDDDSignal.AddListener(reportLeaderboardScore);
		updateLeaderboardsDDDSignal.AddListener(updateLeaderboards);
	}

	/// <summary>
	/// Each RemoveListener must name the same method group added in OnRegister. A listener left
	/// attached would still be invoked after this mediator is removed.
	/// </summary>
	public override void OnRemove	(){
		check4AchievementDDDSignal.RemoveListener(checkAchievement);
		achieveAchievementDDDSignal.RemoveListener(achieveIt);
		leaderboardReportScoreDDDSignal.RemoveListener(reportLeaderboardScore);
		updateLeaderboardsDDDSignal.RemoveListener(updateLeaderboards);
		
	}

	/// <summary>
	/// The id and its integer payload pass through unchanged; the view decides which tier, if any,
	/// is reached.
	/// </summary>
	private void checkAchievement(IDAchievements idAchievement, AchievementCheckerInfoObj acio){
		achievementSystemCheckerView.CheckIfThisAchievementWasAchieved(idAchievement, acio);
	}
	
	private void achieveIt(IDAchievements idAchiement){
		achievementSystemCheckerView.JustAchieveIt(idAchiement);
	}

	private void reportLeaderboardScore(long score, string idLeaderboard){
		achievementSystemCheckerView.ReportLeaderboardScore(score, idLeaderboard);
	}
	
	private void updateLeaderboards(){
		achievementSystemCheckerView.updateLeaderboards();
	}
}
