/*
 * Initialises BossLifeStepAdvisorLogicView, then forwards each boss life fraction from
 * BossLifePercentageChangedDDDSignal to its CheckLifeSteps. The listener is removed with the
 * mediator, so steps stop firing once it is gone.
 */
using strange.extensions.mediation.impl;

public class BossLifeStepAdvisorLogicMediator : Mediator
{
    [Inject]
    public BossLifeStepAdvisorLogicView bossLifeStepAdvisorLogicView { get; set; }

    [Inject]
    public BossLifePercentageChangedDDDSignal bossLifePercentageChangedDddSignal { get; set; }

    public override void OnRegister()
    {
        bossLifeStepAdvisorLogicView.Init();
        bossLifePercentageChangedDddSignal.AddListener(CheckLifeSteps);
    }

    public override void OnRemove()
    {
        bossLifePercentageChangedDddSignal.RemoveListener(CheckLifeSteps);
    }

    private void CheckLifeSteps(float bossLifePerc)
    {
        bossLifeStepAdvisorLogicView.CheckLifeSteps(bossLifePerc);
    }
}
