/// <summary>
/// Target check that passes when the collect target model reports its target achieved.
/// </summary>
public class CollectTargetChecker : IChecker, ITargetChecker, ICollectTargetChecker {

    [Inject]
    public ICollectTargetModel collectTargetModel { get; set; }


    public bool check() {
        return collectTargetModel.IsTargetAchieved();
    }

}
