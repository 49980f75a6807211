/*
 * Connects the star score bar view to game signals: when registered it initialises the view, then
 * forwards star threshold positions, score updates and each of the three star-achieved events to
 * the matching view method. Each listener added in OnRegister is removed in OnRemove, so the view
 * stops reacting once the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class BarraStellineMediator : Mediator
{
	[Inject]
	public BarraStellineView barraStellineView { get; set; }

    [Inject]
    public Star1AchievedDDDSignal star1AchievedDDDSignal { get; set; }

    [Inject]
    public Star2AchievedDDDSignal star2AchievedDDDSignal { get; set; }

    [Inject]
    public Star3AchievedDDDSignal star3AchievedDDDSignal { get; set; }

	[Inject]
	public ScoreIncreasedDCDSignal ScoreIncreasedDcdSignal { get; set; }

	[Inject]
	public SetStarPositionInTheScoreBarSignal setStarPositionInTheScoreBarSignal { get; set; }

    public override void OnRegister()
	{
		// The view is initialised before any listener is attached, because the handlers use the
		// image, particle systems and bar width that init caches.
		barraStellineView.init();
		setStarPositionInTheScoreBarSignal.AddListener(setStarsPosition);
		ScoreIncreasedDcdSignal.AddListener(scoreIncreased);
        star1AchievedDDDSignal.AddListener(star1);
        star2AchievedDDDSignal.AddListener(star2);
        star3AchievedDDDSignal.AddListener(star3);
    }

    public override void OnRemove()
    {
        setStarPositionInTheScoreBarSignal.RemoveListener(setStarsPosition);
        ScoreIncreasedDcdSignal.RemoveListener(scoreIncreased);
        star1AchievedDDDSignal.RemoveListener(star1);
        star2AchievedDDDSignal.RemoveListener(star2);
        star3AchievedDDDSignal.RemoveListener(star3);
    }

	private void setStarsPosition(ScoreStarsInfoObject scoreStarsInfoObject){
		barraStellineView.SetPositionOfStarsInTheEnergyBar(scoreStarsInfoObject);
	}

	private void scoreIncreased(int currentScore){
		barraStellineView.updateEnergyBar(currentScore);
	}

    private void star1()
    {
        barraStellineView.activeStar1();
    }

    private void star2()
    {
        barraStellineView.activeStar2();
    }

    private void star3()
    {
        barraStellineView.activeStar3();
    }
}
