/// <summary>
/// Score that points can be added to or taken from, with a getter for the current score.
/// </summary>
public interface IScoreCounter {
	void increaseScore(int pointsToAdd);
	int getCurrentScore();
	void decreaseScore(int pointsToSubtract);
}
