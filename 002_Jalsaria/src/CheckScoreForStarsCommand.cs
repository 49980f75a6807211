/*
 * Compares the current score with the level's three thresholds and marks each star reached. Once
 * star three is set, no further checks run.
 */
using strange.extensions.command.impl;

public class CheckScoreForStarsCommand : Command {

	[Inject]
	public IScoreCounter scoreCounter { get; set; }

	[Inject]
	public IStarsState starsState { get; set; }

	[Inject]
	public ILevelSettings gpMetaSettings { get; set; }

	public override void Execute() {
		int scoreFor1Star = gpMetaSettings.GetScoreFor1Star();
		int scoreFor2Stars = gpMetaSettings.GetScoreFor2Stars();
		int scoreFor3Stars = gpMetaSettings.GetScoreFor3Stars();

		int currentScore = scoreCounter.getCurrentScore();

		if (!starsState.Star3Achieved) {
			if (!starsState.Star1Achieved && currentScore >= scoreFor1Star) {
				starsState.AchieveStar1();
			}

			if (!starsState.Star2Achieved && currentScore >= scoreFor2Stars) {
				starsState.AchieveStar2();
			}

			// Needs no flag check of its own, because the outer test already skips everything once
			// star three is achieved.
			if (currentScore >= scoreFor3Stars) {
				starsState.AchieveStar3();
			}
		}
	}
}
