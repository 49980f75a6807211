/*
 * Sets a level button's look from the saved progress of the injected level. BLOCCATO shows it
 * locked and CTP marks it as current. PASSATO shows one, two or three stars.
 */
using strange.extensions.command.impl;




	public class PallinoRequestForUpdateCommand : Command
	{
		[Inject]
		public int levelNumber{get;set;}
		[Inject]
		public PallinoButtonMediator pallinoButtonMediator{get;set;}
		
		
		[Inject]
		public ITrippyLevelProgressModel levelProgressModel{get;set;}


		
		public override void Execute ()
		{

			LevelResultInfo levelToBePlayedInfo = levelProgressModel.GetLevelProgressInfo(levelNumber);	
			
			
			// Any state not listed leaves the button untouched.
			switch (levelToBePlayedInfo.LevelState) {
			case GameConstants.LevelProgressState.BLOCCATO:
				pallinoButtonMediator.SetAsBlocked();
				break;
			case GameConstants.LevelProgressState.CTP:
				pallinoButtonMediator.SetAsCTP();
				break;
			case GameConstants.LevelProgressState.PASSATO:
				starsSwitch(levelToBePlayedInfo.AchievedStars);
				break;
			} // switch

		} // execute
		
		private void starsSwitch(int stars)
		{
			// Star counts outside 1 to 3, such as 0, leave the button unchanged.
			switch (stars) {
			case 1:
				pallinoButtonMediator.SetAs_1_StarPassed();
				break;
			case 2:
				pallinoButtonMediator.SetAs_2_StarsPassed();
				break;
			case 3:
				pallinoButtonMediator.SetAs_3_StarsPassed();
				break;
				
			} // switch
			
		} // void

		
	} // class
