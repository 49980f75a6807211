/*
 * Reports time over exactly as the timer model does, with no level-mode check of its own.
 */
using strange.extensions.context.api;

public class TimeRunOutGameEventChecker : ITimeRunOutGameEventChecker
{
    [Inject] public ITimeModel timeModel { get; set; }
    public bool check()
    {
        return this.timeModel.IsTimeOver();
    }
}
