/*
 * Decides the gameplay goal is met only when every active target checker agrees, using the checker
 * list cached after injection.
 */
using strange.extensions.context.api;

public class GPGoalChecker : IGPGoalChecker
{
    private ITargetChecker[] targetCheckers;

    [Inject] public IGameTargets gameTargets { get; set; }

    [PostConstruct]
    public void PostCtor()
    {

        this.targetCheckers = gameTargets.GetActiveTargetCheckers();
    }

    public bool check()
    {
        // Starts true, so a level with no active checkers counts as won at once.
        bool achivedGP = true;
        for (int i = 0; i < this.targetCheckers.Length; i++)
        {
            achivedGP &= this.targetCheckers[i].check();
        }
        return achivedGP;
    }
}
