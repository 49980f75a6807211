/*
 * Sums the stars earned on the levels before the CTP level and dispatches the total with the key
 * L1_TotalStars.
 */
using strange.extensions.command.impl;


	public class LeaderboardL1UpdateCommand : Command
	{
		private long totalStars = 0;
			
		[Inject]
		public ITrippyLevelProgressModel trippyLevelProgressModel{get;set;}
		
		[Inject]
		public LeaderboardReportScoreDDDSignal leaderboardReportScoreDDDSignal{get;set;}
		
		
		public override void Execute ()
		{
			calculateTotalStars();

			leaderboardReportScoreDDDSignal.Dispatch(totalStars, "L1_TotalStars");

		}

		private void calculateTotalStars()

		{
			// Starts at level 1 and excludes the CTP level; e.g. CtpLevelNumber 4 sums levels 1 to
			// 3, while 1 leaves totalStars at 0.
			for(int levelNumber = 1 ; levelNumber < trippyLevelProgressModel.CtpLevelNumber ; levelNumber++)
			{
				totalStars += trippyLevelProgressModel.GetLevelProgressInfo(levelNumber).AchievedStars;
			}

		}

		
		
	}
