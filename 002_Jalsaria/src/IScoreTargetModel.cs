/// <summary>
/// Score target: the minimum score to reach, and whether it has been achieved.
/// </summary>
public interface IScoreTargetModel {
	void SetTargetScore(int minimumScoreToAchiveTarget);
	int GetTargetScore();
	bool IsAchieved();
}
