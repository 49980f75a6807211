/// <summary>
/// Holds the logical boss state: starting and current life, armor count and armor colors, which
/// start as a single NO_COLOR entry. TestRefillBossLife puts current life back to the starting
/// value.
/// </summary>
public class BossLifeModel : IBossLifeModel
{
    float initialBossLife = 0;
	float currentBossLife = 0;
    int bossNumberArmor = 0;
    GameColors[] bossColorArmor = new GameColors[] { GameColors.NO_COLOR };

	public BossLifeModel()
	{

	}

    public void setInitialBossLife (float bossLife)
    {
        // Setting the starting life also resets current life, so calling it again works as a full
        // refill.
        currentBossLife = initialBossLife = bossLife;
    }

	public float getCurrentBossLifeValue()
	{
		return currentBossLife;
	}

    public float getInitialBossLifeValue()
    {
        return initialBossLife;
    }

    public void setBossNumberArmor(int numberArmor)
    {
        bossNumberArmor = numberArmor;
    }

    public int getBossNumberArmor ()
    {
        return bossNumberArmor;
    }

    public void setBossColorArmor(GameColors[] ColorArmor)
    {
        bossColorArmor = new GameColors[ColorArmor.Length];
        bossColorArmor = ColorArmor;
    }

    public GameColors[] getBossColorArmor()
    {
        return bossColorArmor;
    }

    public void inflictDamage(float damageToInflict)
    {
        // Damage has no floor: 10 life minus 15 damage leaves -5, which IsDead still treats as
        // dead.
        currentBossLife -= damageToInflict;
    }

    public bool IsDead()
    {
        bool bossIsDead = false;
        if (currentBossLife <= 0)
        {
            bossIsDead = true;
            // Each call made while life is at or below zero reports A19_BOSS_DIED again, so
            // polling IsDead repeats that report.
            Waller.AnimationStarted(IDAnimations.A19_BOSS_DIED);
        }
        return bossIsDead;
    }

    public void TestRefillBossLife()
    {
        currentBossLife = initialBossLife;
    }
}
