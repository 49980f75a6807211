/// <summary>
/// Target check that passes once the injected boss life model reports the boss dead.
/// </summary>
public class BossTargetChecker : IChecker, ITargetChecker, IBossTargetChecker {

    [Inject]
    public IBossLifeModel bossLifeModel { get; set; }


    public bool check() {
        return bossLifeModel.IsDead();
    }
}
