/*
 * Records a won level. Passing the current CTP level stores the result, unlocks the next level as
 * CTP and tracks the new CTP. Passing level 5, or any level from 10 up, also dispatches the
 * user-data sync signal. Replaying a passed level stores the result only if the score improved. In
 * every case the progress is then saved to disk and a level-passed event is dispatched.
 */
using strange.extensions.command.impl;



	public class StoreProgressesBecauseLevelPassedCommand: Command
	{

		[Inject]
		public int currentLevelPlayedNumber{ get ; set ;}
		
		[Inject]
		public GPLevelDynamicInfo currentLevelDynamicInfo{get ; set;}
		

		[Inject]
		public ITrippyLevelProgressModel trippyLevelProgressModel{ get; set;}

		[Inject]
		public TrackProgressionLevelSignal trackProgressionLevelSignal{ get; set;}

		[Inject]
		public TrackCtpPassedSignal trackCtpPassedSignal{get;set;}

		[Inject]
		public SyncUserDataNowDDDSignal syncUserDataNowDddSignal{get;set;}
		
		public override void Execute ()
		{
			// A BLOCCATO level, or any state not listed, skips both paths but is still saved and
			// tracked.
			switch(trippyLevelProgressModel.GetLevelProgressInfo(currentLevelPlayedNumber).LevelState)
			{
			
			
				case GameConstants.LevelProgressState.CTP:
				CtpPassedOperations();
				break;
			
				case GameConstants.LevelProgressState.PASSATO:
				LevelReplayed();
				break;
		    }

			
			trippyLevelProgressModel.SaveOnDisk();

			TrackLevelPassed();
		} // execute
		
		
		private void CtpPassedOperations()
		{
			UpdateCurrentLevelProgress();
			
			UnlockNextLevel();

			TrackCtpPassed();

			// Syncs after level 5 and after every level from 10 up; levels 6 to 9 do not sync.
			if(currentLevelPlayedNumber == 5 || currentLevelPlayedNumber >= 10)
				syncUserDataNowDddSignal.Dispatch();
		}
		
		private void UnlockNextLevel()
		{
			// Overwrites level n+1 with a fresh CTP entry holding zero stars and zero score.
			trippyLevelProgressModel.SetLevelProgressInfo( new LevelResultInfo(currentLevelPlayedNumber+1, GameConstants.LevelProgressState.CTP) );
		}
		
		
		
		private void LevelReplayed()
		{
			
			// Confronta lo score appena fatto con quello raggiunto precedentemente, se il nuovo e' maggiore allora aggiorna livello
			
			int reachedScorePerLevelAlreadyPassed = trippyLevelProgressModel.GetLevelProgressInfo(currentLevelPlayedNumber).ReachedScore;
			
			// Strictly greater only; e.g. a stored 1200 and a new 1200 keep the old stars and
			// sequence.
			if(currentLevelDynamicInfo.ReachedScore > reachedScorePerLevelAlreadyPassed)
				UpdateCurrentLevelProgress();
		}
		
		
		
		private void UpdateCurrentLevelProgress()
		{
			// Builds a whole new PASSATO entry, so stars, score and number sequence all come from
			// this run.
			LevelResultInfo lvlProgressInfo = new LevelResultInfo(currentLevelPlayedNumber)
			{
				LevelState = GameConstants.LevelProgressState.PASSATO,
				AchievedStars = currentLevelDynamicInfo.AchievedStars,
				ReachedScore = currentLevelDynamicInfo.ReachedScore,
				ReachedNumberSequence = currentLevelDynamicInfo.LastSequence
			};
			

			trippyLevelProgressModel.SetLevelProgressInfo(lvlProgressInfo);
		} // update level


		// Traccia score e stelle	
			private void TrackLevelPassed()
			{
			trackProgressionLevelSignal.Dispatch(LevelPlayedResult.SUCCESSO, currentLevelPlayedNumber, currentLevelDynamicInfo);
			}

		private void TrackCtpPassed()
		{
		trackCtpPassedSignal.Dispatch(trippyLevelProgressModel.CtpLevelNumber);
		}


	} // class
