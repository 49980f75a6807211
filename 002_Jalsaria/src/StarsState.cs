/// <summary>
/// Records which of the three stars the player has earned; all three are false at construction.
/// Each AchieveStar method sets its flag and dispatches the matching signal, which
/// BarraStellineMediator turns into a lit star. The method itself does not check the flag, so a
/// repeat call dispatches again. GetNumberOfAchivedStars counts the set flags, giving 0 to 3; for
/// example, stars one and three set gives 2.
/// </summary>
public class StarsState : IStarsState
{

    private bool star1Achieved;

    private bool star2Achieved;

    private bool star3Achieved;

    [Inject]
    public Star1AchievedDDDSignal star1AchievedDDDSignal { get; set; }

    [Inject]
    public Star2AchievedDDDSignal star2AchievedDDDSignal { get; set; }

    [Inject]
    public Star3AchievedDDDSignal star3AchievedDDDSignal { get; set; }

    public bool Star1Achieved
    {
        get
        {
            return star1Achieved;
        }
    }

    public bool Star2Achieved
    {
        get
        {
            return star2Achieved;
        }
    }

    public bool Star3Achieved
    {
        get
        {
            return star3Achieved;
        }
    }

    public StarsState()
    {
        this.star1Achieved = false;
        this.star2Achieved = false;
        this.star3Achieved = false;
    }

    public void AchieveStar1()
    {
        star1Achieved = true;
        star1AchievedDDDSignal.Dispatch();
    }

    public void AchieveStar2()
    {
        star2Achieved = true;
        star2AchievedDDDSignal.Dispatch();
    }

    public void AchieveStar3()
    {
        star3Achieved = true;
        star3AchievedDDDSignal.Dispatch();
    }

    public int GetNumberOfAchivedStars()
    {
        int receivedStars = 0;
        receivedStars += star1Achieved ? 1 : 0;
        receivedStars += star2Achieved ? 1 : 0;
        receivedStars += star3Achieved ? 1 : 0;
        return receivedStars;
    }

}
