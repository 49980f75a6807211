using UnityEngine;
using Prime31;

public class AchieveSystem_AndroidIniterView : strange.extensions.mediation.impl.View
{

	[Inject]
	public IAchievementDataModel_Android iAchievementDataModel_Android{ get; set; }

	[Inject]
	public AchieveAchievement_Android_Signal achieveAchievement_Android_Signal{ get; set; }

	[Inject]
	public ITrippyLevelProgressModel trippyLevelProgressModel{ get; set; }

	/// <summary>
	/// Entry point called by AchieveSystemIniterView on Android builds only.
	/// </summary>
	public void initme()
	{
		Init_AndroidPlayService();
	}

	private void Init_AndroidPlayService()
	{
		AuthenticateFlow();
	}

	/// <summary>
	/// Authentications the flow.
	/// Tries to silently log the player in, so he doesn't have to sign in every time again.
	/// </summary>
	private void AuthenticateFlow()
	{
		// The handler is attached before the attempt, so an early success is not missed.
		GPGManager.authenticationSucceededEvent += PlayerAuthenticationSucceeded;
		PlayGameServices.attemptSilentAuthentication();
	}

	/// <summary>
	/// The handler detaches itself first, so it runs once per authentication.
	/// </summary>
	private void PlayerAuthenticationSucceeded(string ev)
	{
		// first remove listener so it doesn't get called again later
		GPGManager.authenticationSucceededEvent -= PlayerAuthenticationSucceeded;

		iAchievementDataModel_Android.SaveData();

		// Levels are marked as achieved before the unreported ones are gathered, so newly marked
		// achievements are reported in this same pass.
		check4ToBeSetAsAchievedByCTP();

		check4AchievedButNotReported();


	}

	/// <summary>
	/// Marks as achieved every level-bound achievement whose level is below the current CTP level;
	/// it assumes both arrays from AchievementsBijector are in the same order.
	/// </summary>
	private void check4ToBeSetAsAchievedByCTP()
	{
		//Prendi gli id/achiev bindati ai livelli
		IDAchievements[] lvlBindedIds = AchievementsBijector.getAllIDAchievementsBindedToLevels();
		AchievementInfoObject[] lvlVindedAchs = AchievementsBijector.getAllAchievementsInfoObjBindedToLevels();
		
		for(int i = 0 ; i < lvlBindedIds.Length ; i ++)// Loop su tutti gli achievment bindati ai livelli
		{
			if(lvlVindedAchs[i].getLevelToPassToAchieveIt() < trippyLevelProgressModel.CtpLevelNumber)//Per quelli il cui livello e' minore di CTP
			{
				if(!lvlVindedAchs[i].isItAchieved())//Controlla che gia' non sia stato memorizzato come acquisito: in tal caso lascialo stare, e passa al successivo
				{
					//Altrimenti, memorizzalo come tale all'interno del model
					lvlVindedAchs[i].saveItWasAchieved();
				}
			}
		}

	}

	private void check4AchievedButNotReported()
	{
		IDAchievements[] achieved_ids;

		// Nothing is dispatched when this returns false.
		if(AchievementsBijector.getAchievedButNotReportedIfAny(out achieved_ids))
		{
			for(int i = 0 ; i  < achieved_ids.Length ; i++)
			{
				//Achieved -> Notify to gpGame services
				achieveAchievement_Android_Signal.Dispatch(achieved_ids[i]);
			}
		}

	}

}
