/*
 * Keeps the pending life steps and fires each step's action once the boss life fraction drops to
 * or past its threshold.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using System.Linq;

public class BossLifeStepAdvisorLogicView : View
{
    List<BossLifeStep> lstLifeSteps = new List<BossLifeStep>();

    [Inject]
    public BossLifePercentageChangedDDDSignal bossLifePercentageChangedDddSignal { get; set; }

    public void Init() { }

    public void SetLifeSteps(params BossLifeStep[] lifeSteps)
    {
        // Sorted highest threshold first, so the loop below only needs to check the head of the
        // list.
        lstLifeSteps = lifeSteps.OrderByDescending(lifeStep => lifeStep.LifeStepThreshold).ToList();
    }

    internal void CheckLifeSteps(float currentBossLifePercentage)
    {
        // One large drop can fire several steps in order, and each step is removed after its
        // action runs, so it fires only once.
        while (lstLifeSteps.Any() && (spectrum)currentBossLifePercentage <= lstLifeSteps[0].LifeStepThreshold)
        {
            lstLifeSteps[0].LifeStepThresholdPassedAction();
            lstLifeSteps.RemoveAt(0);
        }
    }
}
