/*
 * Keeps the score text current: the view caches its Text in init, then each new score total from
 * the signal is written to it as a number.
 */
using strange.extensions.mediation.impl;

public class ScoreMediator : Mediator {
	[Inject]
	public ScoreView scoreView { get; set; }

	[Inject]
	public ScoreIncreasedDCDSignal ScoreIncreasedDcdSignal { get; set; }

	public override void OnRegister()
	{
		scoreView.init();
		ScoreIncreasedDcdSignal.AddListener(increaseScore);
	}

	public override void OnRemove()
	{
		ScoreIncreasedDcdSignal.RemoveListener(increaseScore);
	}

	private void increaseScore(int points)
	{
		scoreView.setScoreText(points);
	}
}
