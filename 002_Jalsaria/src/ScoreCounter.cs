/// <summary>
/// Keeps the running score, starting at zero. increaseScore adds points and dispatches the new
/// total, while decreaseScore subtracts without dispatching anything.
/// </summary>
public class ScoreCounter : IScoreCounter {
	private int score;

	[Inject]
	public ScoreIncreasedDCDSignal ScoreIncreasedDcdSignal { get; set; }

	public ScoreCounter() {
		this.score = 0;
	}

	public void increaseScore(int pointsToAdd) {
		score += pointsToAdd;
		ScoreIncreasedDcdSignal.Dispatch(score);
	}

	public int getCurrentScore() {
		return score;
	}

	public void decreaseScore(int pointsToSubtract) {
		score -= pointsToSubtract;
	}
}
