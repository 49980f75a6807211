/// <summary>
/// Trigger that fires when there are enough numes on the board.
/// </summary>
public interface INumesOnBoardTrigger : IGeneratorTrigger {
}
