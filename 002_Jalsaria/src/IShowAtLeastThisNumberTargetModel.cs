/// <summary>
/// Target that holds a number the player has to reach.
/// </summary>
public interface IShowAtLeastThisNumberTargetModel : IGameTargetModel {
	void SetNumberToReach(int numberToReach);
	int GetNumberToReach();
}
