/// <summary>
/// Plain data object that passes a played level's result between commands. The two-argument
/// constructor leaves showNextLevelPanel false and levelPlayedState at its enum default. Readers of
/// those two fields therefore get defaults unless the four-argument form was used.
/// </summary>
public class LevelPlayedProgressInfoTO {

	public bool playerPassedTheLevel;
	public int levelPlayedNumber;
	public bool showNextLevelPanel;
	public GameConstants.LevelProgressState levelPlayedState;

	public LevelPlayedProgressInfoTO(bool playerPassedTheLevel, int levelPlayedNumber, bool showNextLevelPanel, GameConstants.LevelProgressState levelPlayedState){
		this.playerPassedTheLevel = playerPassedTheLevel;
		this.levelPlayedNumber = levelPlayedNumber;
		this.showNextLevelPanel = showNextLevelPanel;
		this.levelPlayedState = levelPlayedState;
	}

	public LevelPlayedProgressInfoTO(bool playerPassedTheLevel, int levelPlayedNumber){
		this.playerPassedTheLevel = playerPassedTheLevel;
		this.levelPlayedNumber = levelPlayedNumber;
	}
}
