/// <summary>
/// The write side of level targets: a level is first set as a moves level or a time level and then
/// given goals. Each SetTarget_ method returns IGameTargetsSetters, so several goals can be chained
/// in one expression. The trip color defaults to GameColors cast from -1. The boss overloads
/// optionally add a character id, BossPowers or both; number armor defaults to 0, and color armor
/// is a params array that is empty when none is passed. SetTarget_ClearBoard defaults to one clear
/// board.
/// </summary>
public interface IGameTargetsSetters  {

    void SetMovesLevel(int initialLevelMoves);
    void SetTimeLevel(int seconds);
    IGameTargetsSetters SetTarget_ReachScore(int minimumScoreToAchiveTarget);
    IGameTargetsSetters SetTarget_CollectNumes (ICollectTargetParameters collectionParams);
    IGameTargetsSetters SetTarget_TripAtLeastThisNumber (int targetNumber, GameColors color = (GameColors)(-1));
    IGameTargetsSetters SetTarget_TripExactlyOneOfTheseNumbers(params INumberTripTargetParam[] targetNumber);
    IGameTargetsSetters SetTarget_ByTheseMoves_WTF(int targetMoves);
    IGameTargetsSetters SetTarget_UseAllMoves();
    IGameTargetsSetters SetTarget_UseAllTime();
	IGameTargetsSetters SetTarget_MatcheTheseMultiplier (params IMultiplierTargetParam[] multiplierTargetParameters);
	IGameTargetsSetters SetTarget_MatchThisBoardState (params IBoardStateParameter[] boardStateParameters);
    IGameTargetsSetters SetTarget_DefeatBoss(int initialBossLife, int bossNumberArmor = 0, params GameColors[] bossColorArmor);
    IGameTargetsSetters SetTarget_DefeatBoss(IDCharacters idChar, int initialBossLife, int bossNumberArmor = 0, params GameColors[] bossColorArmor);
    IGameTargetsSetters SetTarget_DefeatBoss(int initialBossLife, BossPowers bossPowers, int bossNumberArmor = 0, params GameColors[] bossColorArmor);
    IGameTargetsSetters SetTarget_DefeatBoss(IDCharacters idChar,int initialBossLife, BossPowers bossPowers , int bossNumbeArmor = 0, params GameColors[] bossColorArmor);
    IGameTargetsSetters SetTarget_ClearBoard(int neededClearBoard = 1);
    IGameTargetsSetters SetTarget_ShowAtLeastThisNumber (int numberToReach);

}
