/*
 * Holds a one-way achieved flag; AchieveTarget dispatches the signal before setting the flag, so
 * listeners still read it as not achieved.
 */
using strange.extensions.signal.impl;

public class GameTargetModel : IGameTargetModel
{
    protected bool isAchieved;
    protected Signal achievedSignal;

    public bool IsTargetAchieved()
    {
        return this.isAchieved;
    }
    public void AchieveTarget()
    {
        this.achievedSignal.Dispatch();
        this.isAchieved = true;
    }
}
