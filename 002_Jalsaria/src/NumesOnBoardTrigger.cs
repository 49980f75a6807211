using ObreMex.Utils.Math;

/// <summary>
/// Fires when the board holds at least a number of numes drawn at Initialize in the level's
/// interval (4..5 unless the level overrides it).
/// </summary>
public class NumesOnBoardTrigger : INumesOnBoardTrigger
{
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

	[Inject]
	public ISpawnRulesUtils spawnRulesUtils { get; set; }

	private int wantedNumesOnBoard;

	public void Initialize()
	{
		IntInterval numesOnBoardInterval = LevelSettingsDataBanker.GetNumeOnBoardTriggerParam(this.currentLevelInfoModel.LevelNumber);
		this.wantedNumesOnBoard = numesOnBoardInterval.GetRandomPoint();
	}

	public bool Check()
	{
		return this.spawnRulesUtils.ThereAreAtLeastTheseNumesOnBoard(this.wantedNumesOnBoard);
	}

	public GeneratorTriggerID GetTriggerID()
	{
		return GeneratorTriggerID.NumesOnBoard;
	}
}
