/// <summary>
/// Allows a balloon to spawn only when both spawn-rule checks pass: some nume is not freezed, and
/// at least 4 numes are on the board.
/// </summary>
public class BalloonSpawnRule : IMTSpawnRule, IBalloonSpawnRule{
	
	[Inject]
	public ISpawnRulesUtils spawnRulesUtils{
		get;
		set;
	}

	public bool IsSpawnable() => spawnRulesUtils.ThereIsAtLeastAnotFreezedNume() &&
                                 spawnRulesUtils.ThereAreAtLeastTheseNumesOnBoard(4);
}
