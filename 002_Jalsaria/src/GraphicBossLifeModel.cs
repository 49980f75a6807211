/*
 * Tracks the boss life shown on screen and, after every hit, reports it through
 * BossLifePercentageChangedDDDSignal as a fraction of the starting life.
 */
using strange.extensions.signal.impl;

public class GraphicBossLifeModel : IGraphicBossLifeModel
{
    float initialBossLife = 0;
    float currentBossLife = 0;
    bool isDied;

    [Inject]
    public BossLifePercentageChangedDDDSignal bossLifePercentageChangedDDDSignal { get; set; }

    public void SetInitialBossLife(float bossLife)
    {
        initialBossLife = currentBossLife = bossLife;
    }

    public float GetCurrentBossLifeValue()
    {
        return currentBossLife;
    }

    public float GetCurrentBossLifePercentageValue()
    {
        // A starting life of 200 and a current life of 150 give 0.75.
        return currentBossLife / initialBossLife;
    }

    public float GetInitialBossLifeValue()
    {
        return initialBossLife;
    }

    public bool isBossDied()
    {
        return isDied;
    }

    public void InflictDamage(float damageToInflict)
    {
        currentBossLife -= damageToInflict;
        // The first hit that reaches zero or below clamps life to 0 and marks the boss dead, so
        // that hit reports exactly 0.
        if (currentBossLife <= 0 && !isDied)
        {
            currentBossLife = 0;
            isDied = true;
        }
        CalculateAndDispacthCurrentBossLifePercentage();
    }

    private void CalculateAndDispacthCurrentBossLifePercentage()
    {
        bossLifePercentageChangedDDDSignal.Dispatch(GetCurrentBossLifePercentageValue());
    }
}
