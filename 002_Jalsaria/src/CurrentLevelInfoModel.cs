	
	/// <summary>
	/// Holds the level being played: its number, progress state, current game event and the lowest
	/// number of its sequence. Reset sets BLOCCATO, NO_EVENT_HAPPENED and zeros.
	/// </summary>
	public class CurrentLevelInfoModel : ICurrentLevelInfoModel
	{

		public CurrentLevelInfoModel()
		{

		}

		public int LevelNumber { get; set;}

		public GameConstants.LevelProgressState LevelToBePlayedState { get; set;}
		
		public GameEventsFlags CurrentGameEvent
		{
			get; set;
		}

		public int MinNumberSequence{ get; set;}
		
		/// <summary>
		/// Shifts a number so the sequence minimum becomes 1; e.g. with MinNumberSequence 5, 5
		/// becomes 1 and 8 becomes 4.
		/// </summary>
		public int NormalizeNumeNumber(int number)
		{
			return number - (MinNumberSequence - 1);
		}

		public void Reset()
		{
			LevelNumber = 0;
			LevelToBePlayedState = GameConstants.LevelProgressState.BLOCCATO;
			CurrentGameEvent = GameEventsFlags.NO_EVENT_HAPPENED;
			MinNumberSequence = 0;
		}
	}
