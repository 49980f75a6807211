	
	/// <summary>
	/// Saved progress for one level; a new entry starts with 0 stars and 0 score.
	/// </summary>
	public class LevelResultInfo
	{
		public LevelResultInfo(int levelNumber)
		{
			LevelNumber = levelNumber;
			// A level defaults to BLOCCATO until a state is set.
			LevelState = GameConstants.LevelProgressState.BLOCCATO;
			AchievedStars = 0;
			ReachedScore = 0;
		}
		
		public LevelResultInfo(int levelNumber , GameConstants.LevelProgressState levelState)
		{
			LevelNumber = levelNumber;
			LevelState = levelState;
			AchievedStars = 0;
			ReachedScore = 0;
		}
		
		/// <summary>
		/// Gets or sets the level number.
		/// </summary>
		/// <value>The level number.</value>
		public int LevelNumber { get; set; }
		/// <summary>
		/// Gets or sets the state of the level.
		/// </summary>
		/// <value>The state of the level.</value>
		public GameConstants.LevelProgressState LevelState { get; set; }
		/// <summary>
		/// Gets or sets the achieved stars.
		/// </summary>
		/// <value>The achieved stars.</value>
		public int AchievedStars { get; set; }
		/// <summary>
		/// Gets or sets the reached score.
		/// </summary>
		/// <value>The reached score.</value>
		public int ReachedScore { get; set; }
		
		/// <summary>
		/// Neither constructor sets this, so it stays null until assigned.
		/// </summary>
		public int[] ReachedNumberSequence { get; set; }
		
		
		public override string ToString()
		{
			return "Level Number: " + LevelNumber + '\n'
				+ "LevelState: " + LevelState + '\n'
					+ "AchievedStars: " + AchievedStars + '\n'
					+ "Reached Score: " + ReachedScore + '\n';
					
		}
	}
